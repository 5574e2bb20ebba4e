using UnityEngine;

/// <summary>
/// Creates the Photon room and moves between the menu and the match's scene as rooms are joined
/// and left. It sits on ManagerCorevalue's kept object.
/// </summary>
public class ServerOptions : MonoBehaviour {
	public static string m_namescene;
	public string m_nameMenu = "Menu";

	public static void CreateRoom(string name, RoomOptions options){
		PhotonNetwork.CreateRoom (name, options, null);
	}

	void OnJoinedRoom(){
		ManagerCorevalue.Instance.m_EndGameOnline = false;
		// The others follow the master's level through the room.
		if (PhotonNetwork.isMasterClient) {
			PhotonNetwork.LoadLevel (m_namescene);
		}
	}

	void OnLeftRoom(){
		ManagerCorevalue.Instance.m_isplayOffline = false;
		ManagerCorevalue.Instance.m_iplaycustomgame = false;
		PhotonNetwork.offlineMode = false;
		Application.LoadLevel (m_nameMenu);
	}
}
