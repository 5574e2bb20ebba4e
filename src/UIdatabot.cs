/*
 * Fills one roster entry for a bot or player with a name, a level label, a team picture and a
 * difficulty marker.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIdatabot : MonoBehaviour {

	public Text m_txtnameplayer;
	public Text m_txtlevelplayer;
	public Sprite m_imageswat;
	public Sprite m_imageterroist;
	public Sprite m_avatarplayer;
	public Image m_imageteam;
	public GameObject m_boteasy;
	public GameObject m_botenormal;
	public GameObject m_bothard;
	public void ShowData(int idteam,string m_nameplayer,int m_levelbot=1, string m_namelevel = "")
	{
		// All three markers are hidden first, so only the one for level 1, 2 or 3 shows; any other
		// level shows no marker.
		m_boteasy.SetActive(false);
		m_botenormal.SetActive(false);
		m_bothard.SetActive(false);
		if (m_levelbot == 1) {
			m_boteasy.SetActive(true);
		}
		else if (m_levelbot == 2) {
			m_botenormal.SetActive(true);
		}
		else if (m_levelbot == 3) {
			m_bothard.SetActive(true);
		}
		m_txtnameplayer.text = m_nameplayer;
		// Team 1 gets the SWAT sprite and every other id gets the terrorist sprite.
		if (idteam == 1) {
			m_imageteam.sprite = m_imageswat;
		}
		else {
			m_imageteam.sprite = m_imageterroist;
		}
		m_txtlevelplayer.text = m_namelevel;
	}
}
