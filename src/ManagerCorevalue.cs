using UnityEngine;

/// <summary>
/// Settings and match state that outlive a scene; its object is kept across scene loads.
/// </summary>
public class ManagerCorevalue : MonoBehaviour {
	static ManagerCorevalue m_instance;
	public float m_valuesound = 1f;
	public float m_TimeMaxInRound = 300f;
	public bool m_EndGameOnline;
	public int m_levelbot = 1;
	public int m_levelCurretSellect;
	public bool m_iplaycustomgame;
	public bool m_isplayBot;
	public int m_numberBotPVBot = 2;
	public string m_nameMap;
	public bool m_isplayOffline;
	public bool m_isdcgameclickexit;
	public bool m_exitnoclick;
	public float m_speedaim = 1f;
	public string m_gameversion = "1.0";
	public bool m_isfindPVBot;

	public static ManagerCorevalue Instance{
		get{return m_instance;}
	}

	void Awake(){
		m_instance = this;
		DontDestroyOnLoad (gameObject);
	}
}
