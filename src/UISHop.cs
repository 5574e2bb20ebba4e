/*
 * Switches the shop between its map panel and its gun panel; Sellect takes "Map" or "Guns" and
 * ignores any other name.
 */
using UnityEngine;

using DG.Tweening;
using UnityEngine.UI;
public class UISHop : MonoBehaviour {

	[SerializeField]
	private GameObject m_objmap;
	[SerializeField]
	private GameObject m_objgun;

	public void Sellect(string name)
	{
		switch (name) {
		case "Map":
			m_objmap.SetActive(true);
			m_objgun.SetActive(false);
			break;
		case "Guns":
			m_objmap.SetActive(false);
			m_objgun.SetActive(true);
		  break;
		}
	}
}
