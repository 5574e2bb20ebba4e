using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The total exp at which each player level starts, indexed by the saved Level.
/// </summary>
public class LevelConfig : MonoBehaviour {
	[System.Serializable]
	public class DataLevel
	{
		public float m_expNeed;
	}
	static LevelConfig m_instance;
	public List<DataLevel> m_listdatalevel = new List<DataLevel>();

	public static LevelConfig Instance{
		get{return m_instance;}
	}

	void Awake(){
		m_instance = this;
	}
}
