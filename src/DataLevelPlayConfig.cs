/*
 * Holds the campaign's level list; Awake publishes the latest woken instance through the static
 * Instance property.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The campaign's levels.
/// </summary>
public class DataLevelPlayConfig : MonoBehaviour {
	static DataLevelPlayConfig m_instance;
	public List<DataMapLevel> m_listdatalevel = new List<DataMapLevel>();

	public static DataLevelPlayConfig Instance{
		get{return m_instance;}
	}

	void Awake(){
		m_instance = this;
	}
}
