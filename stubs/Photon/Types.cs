// Stand-in for Photon PUN 1's data types: rooms, players, teams, room options and Photon's
// Hashtable. Photon's cloud can't be reached here; PhotonCloud.cs keeps its rooms in this process.
using System.Collections.Generic;
using ExitGames.Client.Photon;

namespace ExitGames.Client.Photon
{
	/// <summary>A missing key reads null, as in Photon.</summary>
	public class Hashtable : Dictionary<object, object>
	{
		public new object this[object key]
		{
			get { return TryGetValue(key, out object v) ? v : null; }
			set { base[key] = value; }
		}

		internal void Merge(Hashtable other)
		{
			foreach (KeyValuePair<object, object> kv in other) this[kv.Key] = kv.Value;
		}
	}
}

namespace ExitGames.Client.Photon.LoadBalancing
{
}

namespace Photon
{
	public class MonoBehaviour : UnityEngine.MonoBehaviour
	{
	}
}

public enum ClientState
{
	PeerCreated,
	ConnectingToMasterserver,
	ConnectedToMaster,
	JoinedLobby,
	Joined
}

public enum CloudRegionCode
{
	eu,
	us,
	asia,
	jp,
	none
}

public class TypedLobby
{
}

public class RoomOptions
{
	public byte MaxPlayers;
	public byte maxPlayers { get { return MaxPlayers; } set { MaxPlayers = value; } }
	public Hashtable customRoomProperties;
	public string[] customRoomPropertiesForLobby;
}

public class RoomInfo
{
	internal readonly List<PhotonPlayer> m_players = new List<PhotonPlayer>();
	internal string m_level;
	public string name;
	public Hashtable customProperties = new Hashtable();
	public bool open = true, visible = true, removedFromList;
	public int maxPlayers;
	public int playerCount => m_players.Count;
}

public class Room : RoomInfo
{
	public Room(string roomName, RoomOptions options)
	{
		name = roomName;
		maxPlayers = options?.MaxPlayers ?? 0;
		if (options?.customRoomProperties != null) customProperties.Merge(options.customRoomProperties);
	}

	public void SetCustomProperties(Hashtable propertiesToSet, Hashtable expectedValues = null, bool webForward = false) => customProperties.Merge(propertiesToSet);
}

public class PhotonPlayer
{
	public string name;
	public int ID;
	public bool isLocal;
	public Hashtable customProperties = new Hashtable();

	public PhotonPlayer(bool isLocal, int id, string name)
	{
		this.isLocal = isLocal;
		ID = id;
		this.name = name;
	}

	public void SetCustomProperties(Hashtable propertiesToSet) => customProperties.Merge(propertiesToSet);
}

public class PunTeams
{
	public enum Team : byte { none, red, blue }
}

public static class TeamExtensions
{
	public static PunTeams.Team GetTeam(this PhotonPlayer player) => player.customProperties["team"] is PunTeams.Team t ? t : PunTeams.Team.none;
	public static void SetTeam(this PhotonPlayer player, PunTeams.Team team) => player.SetCustomProperties(new Hashtable { { "team", team } });
}
