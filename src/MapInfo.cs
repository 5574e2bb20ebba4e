/*
 * A map choice: shown name, scene to load, preview object and round time.
 */
using System;
using UnityEngine;

[Serializable]
public class MapInfo {
	public string m_nameMap;
	public string m_nameScene;
	public GameObject m_avatar;
	public float m_timeround;
}
