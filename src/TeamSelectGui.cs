using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Side, skin and bots. Team 1 (terrorists) plays as PunTeams blue, team 2 (counter-terrorists) as
/// red. Bots are records that the game reads; nothing simulates them.
/// </summary>
public class TeamSelectGui : Bs {
	[System.Serializable]
	public class BotData
	{
		public string m_name;
		public int m_idteam;
		public int m_level;
		public int m_kill;
		public int m_deaths;
	}
	public List<GameObject> m_listskinTerrorist;
	public List<GameObject> m_listskinCounterTerrorist;
	public List<BotData> m_listbot = new List<BotData>();

	public void ChosseTeamTerrorist(){
		PhotonNetwork.player.SetTeam (PunTeams.Team.blue);
	}

	public void ChosseTeamCounterTerrorist(){
		PhotonNetwork.player.SetTeam (PunTeams.Team.red);
	}

	public void ChoosePlayerTeamTerriorist(int idskin){
		ChosseTeamTerrorist ();
		SpawnPlayer (m_listskinTerrorist [idskin]);
	}

	public void ChoosePlayerTeamCounterTerriorist(int idskin){
		ChosseTeamCounterTerrorist ();
		SpawnPlayer (m_listskinCounterTerrorist [idskin]);
	}

	/// <summary>
	/// Spawns on the side already chosen.
	/// </summary>
	public void ChoosePlaySkinBot(int id){
		if (PhotonNetwork.player.GetTeam () == PunTeams.Team.blue) {
			SpawnPlayer (m_listskinTerrorist [id]);
		}
		else {
			SpawnPlayer (m_listskinCounterTerrorist [id]);
		}
	}

	void SpawnPlayer(GameObject skin){
		if (_ObsCamera.pl != null) {
			Destroy (_ObsCamera.pl.gameObject);
		}
		GameObject player = Instantiate (skin) as GameObject;
		_ObsCamera.pl = player.GetComponent<Player> ();
	}

	public void CreateBotOffline(int idteam){
		BotData bot = new BotData ();
		bot.m_name = "Bot " + (m_listbot.Count + 1).ToString ();
		bot.m_idteam = idteam;
		bot.m_level = ManagerCorevalue.Instance.m_levelbot;
		m_listbot.Add (bot);
	}

	public void RemoveBot(int idteam){
		int last = m_listbot.FindLastIndex (b => b.m_idteam == idteam);
		if (last >= 0) {
			m_listbot.RemoveAt (last);
		}
	}

	/// <summary>
	/// A bot room's master fills the terrorist side.
	/// </summary>
	public void AddBot(int number){
		for (int i = 0; i < number; i++) {
			CreateBotOffline (1);
		}
	}
}
