/*
 * Sums each side's kills every frame from room players' custom properties and from the bot records
 * into the HUD's two scores, builds scoreboard rows from the same sources on request, and when
 * time is up decides the win from the scores Update last wrote, then saves wins, level unlock,
 * gold, exp and level to PlayerPrefs.
 */
using UnityEngine;
using System;

/// <summary>
/// The match: team scores, the scoreboard's rows and the results saved when time is up.
/// </summary>
public class Game : Bs {
	public AudioClip ctwin;
	public AudioClip twin;
	public bool m_modegamePlayPeople;
	public int m_kill;
	public int m_deaths;

	void Start(){
		m_modegamePlayPeople = !ManagerCorevalue.Instance.m_isplayBot;
	}

	public int KilledPlayer(){
		return m_kill;
	}

	public int DeathsPlayer(){
		return m_deaths;
	}

	public int ReturnTerroist(){
		return _TeamSelectGui.m_listbot.FindAll (b => b.m_idteam == 1).Count;
	}

	/// <summary>
	/// Keeps the team scores at the kills of each side: room players by team, and bots.
	/// </summary>
	void Update(){
		int team1 = 0;
		int team2 = 0;
		foreach (PhotonPlayer player in PhotonNetwork.playerList) {
			int idteam = IdTeam (player);
			if (idteam == 1) {
				team1 += Property (player, ManagerPlayerpref.Kill);
			}
			else if (idteam == 2) {
				team2 += Property (player, ManagerPlayerpref.Kill);
			}
		}
		// Any bot whose team is not 1 counts for team 2, while a player with team 0 counts for
		// neither side.
		foreach (TeamSelectGui.BotData bot in _TeamSelectGui.m_listbot) {
			if (bot.m_idteam == 1) {
				team1 += bot.m_kill;
			}
			else {
				team2 += bot.m_kill;
			}
		}
		UIIngame.Instance.TScore = team1;
		UIIngame.Instance.CTScore = team2;
		UIIngame.Instance.m_txtscoreteam1.text = team1.ToString ();
		UIIngame.Instance.m_txtscoreteam2.text = team2.ToString ();
	}

	public void ShowScore(){
		foreach (PhotonPlayer player in PhotonNetwork.playerList) {
			int idteam = IdTeam (player);
			// Players with no team get no row; every bot gets one, with ping and fps shown as 0.
			if (idteam != 0) {
				UIIngame.Instance.m_boadscore.CreatePlayerScore (idteam, player.name, Property (player, ManagerPlayerpref.Kill), Property (player, ManagerPlayerpref.Deaths), Property (player, "Ping"), Property (player, "Fps"));
			}
		}
		foreach (TeamSelectGui.BotData bot in _TeamSelectGui.m_listbot) {
			UIIngame.Instance.m_boadscore.CreatePlayerScore (bot.m_idteam, bot.m_name, bot.m_kill, bot.m_deaths, 0, 0);
		}
	}

	/// <summary>
	/// Called when time is up, right after the end panel showed the match's gold and exp.
	/// </summary>
	public void CheckYouWinOrLoseSavData(){
		int idteam = IdTeam (PhotonNetwork.player);
		int myScore = idteam == 1 ? UIIngame.Instance.TScore : UIIngame.Instance.CTScore;
		int otherScore = idteam == 1 ? UIIngame.Instance.CTScore : UIIngame.Instance.TScore;
		// A tie is not a win: on team 2, CTScore 7 against TScore 5 wins, 6 against 6 does not,
		// and a player with no team never wins.
		if (idteam != 0 && myScore > otherScore) {
			string key = m_modegamePlayPeople ? ManagerPlayerpref.WinPVP : ManagerPlayerpref.WinPVBOT;
			PlayerPrefs.SetInt (key, PlayerPrefs.GetInt (key) + 1);
			int levelUnlock = PlayerPrefs.GetInt (ManagerPlayerpref.LevelUnlock);
			// Only a custom game at the newest unlocked level unlocks another: with LevelUnlock 3,
			// level index 2 raises it to 4, while replaying index 1 changes nothing.
			if (ManagerCorevalue.Instance.m_iplaycustomgame && ManagerCorevalue.Instance.m_levelCurretSellect + 1 == levelUnlock) {
				PlayerPrefs.SetInt (ManagerPlayerpref.LevelUnlock, levelUnlock + 1);
			}
		}
		// Gold and exp are added whether the match was won or not.
		PlayerPrefs.SetInt (ManagerPlayerpref.Gold, PlayerPrefs.GetInt (ManagerPlayerpref.Gold) + UIIngame.Instance.m_goldEarn);
		float exp = PlayerPrefs.GetFloat (ManagerPlayerpref.ExpCurr) + UIIngame.Instance.m_expearn;
		PlayerPrefs.SetFloat (ManagerPlayerpref.ExpCurr, exp);
		int level = PlayerPrefs.GetInt (ManagerPlayerpref.Level);
		// Climbs one level per threshold reached and stops at the table's last entry; the
		// new-level text is shown if any step was taken.
		while (level + 1 < LevelConfig.Instance.m_listdatalevel.Count && exp >= LevelConfig.Instance.m_listdatalevel [level + 1].m_expNeed) {
			level++;
			PlayerPrefs.SetInt (ManagerPlayerpref.Level, level);
			UIIngame.Instance.m_txtnewlv.SetActive (true);
		}
		PlayerPrefs.Save ();
	}

	static int IdTeam(PhotonPlayer player){
		PunTeams.Team team = player.GetTeam ();
		return team == PunTeams.Team.blue ? 1 : team == PunTeams.Team.red ? 2 : 0;
	}

	/// <summary>
	/// A key the player does not have reads as 0.
	/// </summary>
	static int Property(PhotonPlayer player, string key){
		object value = player.customProperties [key];
		return value == null ? 0 : Convert.ToInt32 (value);
	}
}
