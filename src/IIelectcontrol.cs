/*
 * Shows which of two control types is chosen. The choice is stored as 0 or 1 under the
 * Typecontroll preference, and a new choice is saved when a marker is selected.
 */
using UnityEngine;

public class IIelectcontrol : MonoBehaviour {
	public GameObject m_imageChoosedtype1 ; 
	public GameObject m_imageChoosedtype2 ;
	void OnEnable(){
		if (PlayerPrefs.GetInt (ManagerPlayerpref.Typecontroll) == 0) {
			m_imageChoosedtype2.SetActive(false);
			m_imageChoosedtype1.SetActive(true);
		}
		else {
			m_imageChoosedtype2.SetActive(true);
			m_imageChoosedtype1.SetActive(false);
		}
	}
	public void Sellected(GameObject g){
		// Any object other than the first marker saves type 1.
		PlayerPrefs.SetInt (ManagerPlayerpref.Typecontroll, g == m_imageChoosedtype1 ? 0 : 1);
		g.SetActive (true);
	}
	public void OFFOBJ(GameObject g){
		
		g.SetActive (false);
	}
}
