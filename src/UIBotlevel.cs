/*
 * Button handlers that store bot difficulty in m_levelbot (1 easy, 2 normal, 3 hard) and the
 * player name.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIBotlevel : MonoBehaviour
{
	public Toggle m_togleeasy;

	public Toggle m_togleNomal;

	public Toggle m_togleHard;

	public Text m_txtname;

	public InputField m_input;

	public void ChangeLevelBotEasy()
	{
		ManagerCorevalue.Instance.m_levelbot = 1;
	}

	public void ChangeLevelBotNomal()
	{
		ManagerCorevalue.Instance.m_levelbot = 2;
	}

	public void ChangeLevelBotHard()
	{
		ManagerCorevalue.Instance.m_levelbot = 3;
	}

	public void ChangerValueName()
	{
		this.m_txtname.text = this.m_input.text;
		PlayerPrefs.SetString(ManagerPlayerpref.NamePlayer, this.m_input.text);
		// Saved at once, so the name persists for the PhotonNetwork.playerName set elsewhere.
		PlayerPrefs.Save();
	}
}
