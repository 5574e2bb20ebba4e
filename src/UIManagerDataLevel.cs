/*
 * Fills this object with level buttons: one numbered button for each unlocked level, then a locked
 * placeholder for each remaining configured level.
 */
using UnityEngine;

public class UIManagerDataLevel : MonoBehaviour {
	public GameObject m_levelprefabbt;
	public GameObject m_levellockprefab;
	public GameObject m_UIMenu;
	public GameObject m_leveldata;
	private void Start()
	{
		int m_count = DataLevelPlayConfig.Instance.m_listdatalevel.Count;
		int count = PlayerPrefs.GetInt(ManagerPlayerpref.LevelUnlock);
		if (m_count > 0) {
			for(int i = 0; i < count; i++)
			{
				GameObject m_obj =  Instantiate(m_levelprefabbt) as GameObject;
				m_obj.transform.parent = transform;
				m_obj.transform.localScale = Vector3.one;
				m_obj.GetComponent<UIBtLevel> ().ShowTxtLevel (i + 1);
			
			}
			// For example, 10 configured levels and a LevelUnlock of 3 give buttons 1, 2 and 3
			// plus seven locked entries; nothing is built when the level list is empty.
			for (int j = count; j < m_count; j++) {
				GameObject m_obj =  Instantiate(m_levellockprefab) as GameObject;
				m_obj.transform.parent = transform;
				m_obj.transform.localScale = Vector3.one;
			}
		
		}


	}
}
