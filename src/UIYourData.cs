/*
 * Copies saved kills, deaths, rank and name from PlayerPrefs into four UI texts, then asks the
 * leaderboard singleton to check data; ShowRank redraws only the rank.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIYourData : MonoBehaviour {

	public Text m_txtKill;
	public Text m_txtDeath;
	public Text m_txtname;
	public Text m_txtrank;

	public void LoadYourData()
	{
		// Unset keys read as 0 here.
		m_txtKill.text = PlayerPrefs.GetInt(ManagerPlayerpref.Kill).ToString();
		m_txtDeath.text = PlayerPrefs.GetInt(ManagerPlayerpref.Deaths).ToString();
		Debug.Log(PlayerPrefs.GetString(ManagerPlayerpref.Myrank));
		m_txtrank.text = PlayerPrefs.GetString(ManagerPlayerpref.Myrank);
		m_txtname.text = PlayerPrefs.GetString(ManagerPlayerpref.NamePlayer);

		APILeaderBoard.Instance.CheckData();
	}
	public void ShowRank()
	{
		m_txtrank.text = PlayerPrefs.GetString(ManagerPlayerpref.Myrank);
	}
}
