/*
 * Level button that shows its number and starts offline custom play for that level.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class UIBtLevel : MonoBehaviour
{
	public Text m_txtlevel;

	public int idlevels;

	public void OnclickShowLevelData(int id)
	{
		if (PhotonNetwork.connected)
		{
			PhotonNetwork.Disconnect();
		}
		// The level number from ShowTxtLevel becomes a zero-based index, so button 3 selects level
		// 2.
		ManagerCorevalue.Instance.m_levelCurretSellect = this.idlevels - 1;
		PhotonNetwork.playerName = PlayerPrefs.GetString(ManagerPlayerpref.NamePlayer);
		PhotonNetwork.offlineMode = true;
		ManagerCorevalue.Instance.m_iplaycustomgame = true;
		UIManagerDataLevel managerDataLevel = UnityEngine.Object.FindObjectOfType<UIManagerDataLevel>();
		Debug.Log(managerDataLevel.name);
		managerDataLevel.m_leveldata.SetActive(true);
		managerDataLevel.gameObject.SetActive(false);
	}

	public void ShowTxtLevel(int idlevel)
	{
		this.idlevels = idlevel;
		this.m_txtlevel.text = idlevel.ToString();
	}
}
