// Stand-in for Photon's cloud, which can't be reached from here: the rooms that other clients can
// see, in this process. Its settings make it unreachable or full (the CCU limit reached), and its
// calls play the other clients: open a room in the lobby, join or leave the current room.
using System.Collections.Generic;
using ExitGames.Client.Photon;

public static class PhotonCloud
{
	internal static readonly List<Room> rooms = new List<Room>();
	public static bool unreachable;
	public static bool full;
	public static CloudRegionCode region = CloudRegionCode.eu;

	/// <summary>A fresh cloud and a fresh local client.</summary>
	public static void Reset()
	{
		rooms.Clear();
		unreachable = full = false;
		PhotonNetwork.Reset();
	}

	/// <summary>Another client opens a room, as the game's own create-room panel makes them.</summary>
	public static Room OpenRoom(string name, string mode, string scene, int maxPlayers)
	{
		Room room = new Room(name, new RoomOptions { MaxPlayers = (byte)maxPlayers });
		room.customProperties.Merge(new Hashtable { { "C0", mode }, { "C1", scene }, { "CountSWAT", "0" }, { "CountTerrost", "0" } });
		room.m_level = scene;
		room.m_players.Add(new PhotonPlayer(false, PhotonNetwork.NextId(), name + " host"));
		rooms.Add(room);
		if (PhotonNetwork.connectionStateDetailed == ClientState.JoinedLobby) PhotonNetwork.Send("OnReceivedRoomListUpdate");
		return room;
	}

	/// <summary>Another client joins the current room.</summary>
	public static PhotonPlayer Join(string playerName)
	{
		PhotonPlayer other = new PhotonPlayer(false, PhotonNetwork.NextId(), playerName);
		PhotonNetwork.room.m_players.Add(other);
		PhotonNetwork.Send("OnPhotonPlayerConnected", other);
		return other;
	}

	/// <summary>That client leaves the current room.</summary>
	public static void Leave(string playerName)
	{
		PhotonPlayer other = PhotonNetwork.room.m_players.Find(p => p.name == playerName && !p.isLocal);
		PhotonNetwork.room.m_players.Remove(other);
		PhotonNetwork.Send("OnPhotonPlayerDisconnected", other);
	}

	internal static void Remove(Room room, PhotonPlayer player)
	{
		room.m_players.Remove(player);
		if (room.playerCount == 0) rooms.Remove(room);
	}
}
