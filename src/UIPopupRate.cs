/*
 * Decides at start whether to show a rating prompt, and records the player's answer under the
 * "Rate" key.
 */
using UnityEngine;

public class UIPopupRate : MonoBehaviour {

	public GameObject m_panelRate;
	public string m_strRate;
	void Awake () {
		if (!PlayerPrefs.HasKey ("Rate")) {
			PlayerPrefs.SetInt ("Rate", 0);
		}
		if (!PlayerPrefs.HasKey ("Played")) {
			PlayerPrefs.SetInt ("Played", 0);
		}
		// Integer Range excludes its upper bound, so 1 comes up one time in three. The prompt then
		// shows only if "Played" is 1, and a stored Rate of 1 hides it in every case.
		int m_number = UnityEngine.Random.Range (0, 3);
		if (m_number == 1) {
			if (PlayerPrefs.GetInt ("Played") == 1) {
				m_panelRate.SetActive (true);
			}
		}
		if (PlayerPrefs.GetInt ("Rate") == 1) {
			m_panelRate.SetActive (false);
		}
	}
	public void Rate () {
		PlayerPrefs.SetInt ("Rate",1);
		PlayerPrefs.Save ();
		m_panelRate.SetActive (false);
		Application.OpenURL (m_strRate);
	}
	public void BTNot()
	{
		PlayerPrefs.SetInt ("Rate",1);
		m_panelRate.SetActive (false);
	}
	public void BTLatter()
	{
		m_panelRate.SetActive (false);
	}
}
