/*
 * Runs a 30-second matchmaking countdown that keeps trying to join a random Photon room. When the
 * countdown runs out, it creates its own room set up for play against bots on a random map from
 * m_listmap. Matchmaking starts the countdown, CancelMatchmaking stops and resets it, and OnEnable
 * resets the timer.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using ExitGames.Client.Photon;
using ExitGames.Client.Photon.LoadBalancing;
[System.Serializable]
public class DataMapLevel
{
	public string m_nameMap;
	public Sprite m_avatarmap;
	public string m_nameScene;
}
public class UIMatchmaking : MonoBehaviour {

	public Text m_txtstatusmamaking;
	public Text m_txtTimes;
	public float m_timeMatchmaking;
	public bool m_ismatchmaking;
	public float m_count;
	[System.Serializable]
	public class MapInfoMatchmaking
	{
		public string m_nameScene;
		public string m_nameMap;

	}
	public List<MapInfoMatchmaking> m_listmap = new List<MapInfoMatchmaking>();

	public void Matchmaking()
	{
		m_ismatchmaking = true;
	}
	void OnEnable()
	{
		m_timeMatchmaking = 30;
	}
	public void CancelMatchmaking()
	{
		m_timeMatchmaking = 30;
		m_ismatchmaking = false;
	}
	void Update () {
			if (m_ismatchmaking) {

				// m_count gathers frame time; each time it reaches one second the countdown drops
				// by one and any extra fraction is discarded.
				m_count += Time.deltaTime;
				if (m_count >= 1) {
					m_timeMatchmaking--;
					m_txtTimes.text = m_timeMatchmaking.ToString ();
					m_count = 0;
				}
				
				// This check runs every frame, so while the countdown sits on a multiple of three
				// (30, 27, down to 0) JoinRandomRoom is called on each of those frames.
				if (m_timeMatchmaking % 3 == 0) {
					JoinRoomRandom ();
				}
				if (m_timeMatchmaking == 0) {
				
                    // Clearing the flag first keeps Update from creating another room on later
                    // frames.
                    m_ismatchmaking = false;
					CrateRoom ();
				}
			}
	}
	public void JoinRoomRandom()
	{
        PhotonNetwork.JoinRandomRoom ();

	}
	public void CrateRoom()
	{
		string m_keytype = "PVBOT";
			
		RoomOptions l_roomOptions = new RoomOptions ();
		l_roomOptions.maxPlayers = 6;
		ManagerCorevalue.Instance.m_isplayBot = true;
		ManagerCorevalue.Instance.m_numberBotPVBot = 3;
		l_roomOptions.customRoomProperties = new ExitGames.Client.Photon.Hashtable ();
		MapInfoMatchmaking m_data = m_listmap[UnityEngine.Random.Range(0,m_listmap.Count)];
		// C1 holds the chosen map name and C0 holds the mode key "PVBOT".
		l_roomOptions.customRoomProperties.Add ("C1", m_data.m_nameMap);
		l_roomOptions.customRoomProperties.Add ("C0", m_keytype);
        
        //Thêm kiểu phòng trong LOBBY
		l_roomOptions.customRoomPropertiesForLobby = new string[]{ "C1", "C0"};
		GameObject img = GameObject.Find ("ImageLoading");
		if (img != null) {
			Ext.SetActive (img.transform.GetChild (0).transform, true);
		}
		string name = "Room " + UnityEngine.Random.Range (0, 999).ToString ();
		ServerOptions.m_namescene = m_data.m_nameScene;
        //Bắt đầu tạo phòng
        ServerOptions.CreateRoom(name, l_roomOptions);
	}
}
