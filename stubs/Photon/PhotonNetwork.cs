// Stand-in for Photon PUN 1's PhotonNetwork and PhotonHandler. The cloud is PhotonCloud, in this
// process. Connecting finishes on the next frame, as with a server; the room operations answer at
// once. Callbacks go by name to every active MonoBehaviour, as PUN sends them.
using System.Linq;
using UnityEngine;

public static class PhotonNetwork
{
	static bool s_offline;
	static int s_lastId = 1;

	public static bool automaticallySyncScene;
	public static PhotonPlayer player { get; private set; } = new PhotonPlayer(true, 1, "");
	public static Room room { get; private set; }
	public static ClientState connectionStateDetailed { get; private set; }
	public static double time => Time.time;
	public static bool connected => s_offline || connectionStateDetailed >= ClientState.ConnectedToMaster;
	public static bool isMasterClient => room != null ? room.m_players[0] == player : s_offline;
	public static PhotonPlayer[] playerList => room != null ? room.m_players.ToArray() : new[] { player };
	internal static bool InLobby => connectionStateDetailed == ClientState.ConnectedToMaster || connectionStateDetailed == ClientState.JoinedLobby;

	public static string playerName
	{
		get { return player.name; }
		set { player.name = value; }
	}

	/// <summary>Offline: connected with no server, and master of a local room that no lobby sees.</summary>
	public static bool offlineMode
	{
		get { return s_offline; }
		set
		{
			s_offline = value;
			room = null;
			connectionStateDetailed = ClientState.PeerCreated;
		}
	}

	internal static void Reset()
	{
		s_offline = automaticallySyncScene = false;
		room = null;
		connectionStateDetailed = ClientState.PeerCreated;
		player = new PhotonPlayer(true, 1, "");
		s_lastId = 1;
	}

	internal static int NextId() => ++s_lastId;

	public static bool ConnectUsingSettings(string gameVersion)
	{
		if (s_offline) return false;
		connectionStateDetailed = ClientState.ConnectingToMasterserver;
		if (Object.FindObjectOfType<PhotonHandler>() == null)
		{
			GameObject handler = new GameObject("PhotonMono");
			handler.AddComponent<PhotonHandler>();
			Object.DontDestroyOnLoad(handler);
		}
		return true;
	}

	// Runs on the frame after ConnectUsingSettings: the cloud answers.
	internal static void FinishConnect()
	{
		if (PhotonCloud.unreachable || PhotonCloud.full)
		{
			connectionStateDetailed = ClientState.PeerCreated;
			Send(PhotonCloud.full ? "OnPhotonMaxCccuReached" : "OnFailedToConnectToPhoton");
			return;
		}
		connectionStateDetailed = ClientState.JoinedLobby;
		Send("OnConnectedToPhoton");
		Send("OnConnectedToMaster");
		Send("OnJoinedLobby");
		Send("OnReceivedRoomListUpdate");
	}

	public static void Disconnect()
	{
		if (room != null) PhotonCloud.Remove(room, player);
		s_offline = false;
		room = null;
		connectionStateDetailed = ClientState.PeerCreated;
		Send("OnDisconnectedFromPhoton");
	}

	public static bool CreateRoom(string roomName, RoomOptions roomOptions, TypedLobby typedLobby)
	{
		if (s_offline)
		{
			room = new Room(roomName, roomOptions);
			room.m_players.Add(player);
			Send("OnCreatedRoom");
			Send("OnJoinedRoom");
			return true;
		}
		if (!InLobby || PhotonCloud.rooms.Any(r => r.name == roomName))
		{
			Send("OnPhotonCreateRoomFailed");
			return false;
		}
		Room created = new Room(roomName, roomOptions);
		PhotonCloud.rooms.Add(created);
		Send("OnCreatedRoom");
		Enter(created);
		return true;
	}

	public static bool JoinRandomRoom()
	{
		if (!InLobby) return false;
		Room found = PhotonCloud.rooms.FirstOrDefault(r => r.open && r.visible && (r.maxPlayers == 0 || r.playerCount < r.maxPlayers));
		if (found == null) Send("OnPhotonRandomJoinFailed");
		else Enter(found);
		return found != null;
	}

	public static bool JoinRoom(string roomName)
	{
		if (!InLobby) return false;
		Room found = PhotonCloud.rooms.FirstOrDefault(r => r.name == roomName && r.open && (r.maxPlayers == 0 || r.playerCount < r.maxPlayers));
		if (found == null) Send("OnPhotonJoinRoomFailed");
		else Enter(found);
		return found != null;
	}

	static void Enter(Room joined)
	{
		joined.m_players.Add(player);
		room = joined;
		connectionStateDetailed = ClientState.Joined;
		Send("OnJoinedRoom");
		if (automaticallySyncScene && !isMasterClient && joined.m_level != null) Application.LoadLevel(joined.m_level);
	}

	public static bool LeaveRoom()
	{
		if (room == null) return false;
		if (!s_offline)
		{
			PhotonCloud.Remove(room, player);
			connectionStateDetailed = ClientState.JoinedLobby;
		}
		room = null;
		Send("OnLeftRoom");
		return true;
	}

	/// <summary>With automaticallySyncScene the master's level stays in the room for those who join.</summary>
	public static void LoadLevel(string levelName)
	{
		if (automaticallySyncScene && isMasterClient && room != null) room.m_level = levelName;
		Application.LoadLevel(levelName);
	}

	public static RoomInfo[] GetRoomList() =>
		connectionStateDetailed == ClientState.JoinedLobby ? PhotonCloud.rooms.Where(r => r.visible && !r.removedFromList).ToArray() : new RoomInfo[0];

	internal static void Send(string message, object arg = null)
	{
		foreach (MonoBehaviour b in Object.FindObjectsOfType<MonoBehaviour>()) Engine.Send(b, message, arg);
	}
}

/// <summary>PUN's own object that keeps the connection serviced each frame.</summary>
public class PhotonHandler : MonoBehaviour
{
	public static CloudRegionCode BestRegionCodeInPreferences => PhotonCloud.region;

	void Update()
	{
		if (PhotonNetwork.connectionStateDetailed == ClientState.ConnectingToMasterserver) PhotonNetwork.FinishConnect();
	}
}
