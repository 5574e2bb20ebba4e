using UnityEngine;

/// <summary>
/// The first match's tips; once the last one shows, later matches show none.
/// </summary>
public class UIHelpControll : MonoBehaviour {
	public int idteam;
	public GameObject m_tip2;
	public GameObject m_tip3Terrorist;
	public GameObject m_tip3CounterTerrorist;

	public void ShowTip2(){
		m_tip2.SetActive (true);
	}

	public void ShowTip3(){
		m_tip2.SetActive (false);
		if (idteam == 1) {
			m_tip3Terrorist.SetActive (true);
		}
		else {
			m_tip3CounterTerrorist.SetActive (true);
		}
		PlayerPrefs.SetInt (ManagerPlayerpref.FirtHelp, 1);
	}
}
