/*
 * Shows one scoreboard row with a player's name, kills, deaths, ping and frame rate.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIPlayerscore : MonoBehaviour {

	[SerializeField]
	private Text m_txtNameplayer;
	[SerializeField]
	private Text m_txtkill;
	[SerializeField]
	private Text m_txtdeath;
	[SerializeField]
	private Text m_txtping;
	[SerializeField]
	private Text m_txtfps;
	
	public void ShowInfor(string name, int kill ,int death, int ping, int fps)
	{
		// A row whose name matches the local Photon player name is coloured yellow, and its kill
		// and death counts are copied into Bs._Game; rows for other players only update their
		// texts.
		if (name == PhotonNetwork.playerName) {
			m_txtNameplayer.color = Color.yellow;
			m_txtfps.color = Color.yellow;
			m_txtdeath.color = Color.yellow;
			m_txtkill.color = Color.yellow;
			m_txtping.color = Color.yellow;
			Bs._Game.m_kill = kill;
			Bs._Game.m_deaths = death;
		}

		m_txtNameplayer.text = name;
		m_txtkill.text = kill.ToString();
		m_txtdeath.text = death.ToString();
		m_txtping.text = ping.ToString();
		m_txtfps.text = fps.ToString();
	}
	
}
