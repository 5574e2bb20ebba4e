// Stand-in for the online leaderboard service that APILeaderBoard talks to: in memory, it keeps each
// player id's latest name and kills, and answers the top players by kills and a player's rank.
using System.Collections.Generic;
using System.Linq;

public static class LeaderboardService
{
	public class Entry
	{
		public string m_id, m_name;
		public int m_kills;
	}

	static readonly Dictionary<string, Entry> s_entries = new Dictionary<string, Entry>();

	public static void Submit(string id, string name, int kills) => s_entries[id] = new Entry { m_id = id, m_name = name, m_kills = kills };

	public static List<Entry> Top(int count) => s_entries.Values.OrderByDescending(e => e.m_kills).Take(count).ToList();

	/// <summary>1 for the most kills; players with more kills than this one come before it.</summary>
	public static int Rank(string id) => s_entries.Values.Count(e => e.m_kills > s_entries[id].m_kills) + 1;

	public static void Clear() => s_entries.Clear();
}
