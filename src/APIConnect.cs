using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

/// <summary>
/// The lobby's room list: a row for each open room of the mode looked for, whose button joins it.
/// </summary>
public class APIConnect : MonoBehaviour {
	public GameObject m_rowprefab;
	List<GameObject> m_listrow = new List<GameObject>();

	public void CheckListRoom(){
		foreach (GameObject row in m_listrow) {
			Destroy (row);
		}
		m_listrow.Clear ();
		string mode = ManagerCorevalue.Instance.m_isfindPVBot ? "PVBOT" : "PVP";
		foreach (RoomInfo room in PhotonNetwork.GetRoomList()) {
			if (!room.open || (string)room.customProperties ["C0"] != mode) {
				continue;
			}
			GameObject row = Instantiate (m_rowprefab) as GameObject;
			row.name = room.name;
			row.transform.parent = transform;
			row.transform.localScale = Vector3.one;
			row.GetComponentInChildren<Text> ().text = room.name + " - " + room.customProperties ["C1"] + " - " + room.playerCount + "/" + room.maxPlayers;
			string roomName = room.name;
			row.GetComponentInChildren<Button> ().onClick.AddListener (() => PhotonNetwork.JoinRoom (roomName));
			m_listrow.Add (row);
		}
	}
}
