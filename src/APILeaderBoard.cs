/*
 * Submits the saved name and kill count under the saved unique id, stores the rank the service
 * returns in PlayerPrefs, then fills the rank rows from the top entries and has the player's own
 * row show the rank.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Sends the player's kills to the leaderboard service, then shows its top players and the rank.
/// </summary>
public class APILeaderBoard : MonoBehaviour {
	static APILeaderBoard m_instance;
	public List<UIPlayerRank> m_listrank;
	public UIYourData m_yourdata;

	public static APILeaderBoard Instance{
		get{return m_instance;}
	}

	void Awake(){
		m_instance = this;
	}

	public void CheckData(){
		string id = PlayerPrefs.GetString (ManagerPlayerpref.UnqueID);
		LeaderboardService.Submit (id, PlayerPrefs.GetString (ManagerPlayerpref.NamePlayer), PlayerPrefs.GetInt (ManagerPlayerpref.Kill));
		PlayerPrefs.SetString (ManagerPlayerpref.Myrank, LeaderboardService.Rank (id).ToString ());
		List<LeaderboardService.Entry> top = LeaderboardService.Top (m_listrank.Count);
		// Rows past the number of entries returned keep whatever they showed before.
		for (int i = 0; i < top.Count; i++) {
			m_listrank [i].SetDataPlayerRank (top [i].m_name, top [i].m_kills.ToString (), i + 1);
		}
		m_yourdata.ShowRank ();
	}
}
