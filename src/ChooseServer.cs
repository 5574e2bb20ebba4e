using UnityEngine;

/// <summary>
/// The region state beside the online panel; while data is fetched or the region changes, a
/// disconnect is expected.
/// </summary>
public class ChooseServer : MonoBehaviour {
	public CloudRegionCode ServerHost;
	public bool m_getdatanow;
	public bool m_changing;
	public bool m_chooserver;
}
