/*
 * Scoreboard panel. Each time it is enabled it destroys the rows it made before, and at the end of
 * an online game it picks a win banner and sound by comparing UIIngame's CTScore and TScore.
 * CreatePlayerScore adds one row per player under the anchor for team 1 or team 2 and keeps it in
 * m_listgame for the next clearing.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIBoadScore : MonoBehaviour
{
	public Transform m_posSpawnTeamTerroist;

	public Transform m_posSpawTeamCounter;

	public GameObject m_playerscoreprefab;

	public GameObject m_ImageTerrorsitwin;

	public GameObject m_imageSpawWin;

	public GameObject m_imageNowin;

	public GameObject m_btShowScore;

	public bool m_Tewin;

	public List<GameObject> m_listgame;

	private void OnEnable()
	{
		if (this.m_listgame.Count > 0)
		{
			for (int i = 0; i < this.m_listgame.Count; i++)
			{
				UnityEngine.Object.Destroy(this.m_listgame[i]);
			}
			this.m_listgame.Clear();
		}
		if (ManagerCorevalue.Instance.m_EndGameOnline)
		{
			if (UIIngame.Instance.CTScore > UIIngame.Instance.TScore)
			{
				this.m_imageSpawWin.SetActive(true);
				Bs._ObsCamera.audio.PlayOneShot(Bs._Game.ctwin);
			}
			else if (UIIngame.Instance.CTScore < UIIngame.Instance.TScore)
			{
				this.m_ImageTerrorsitwin.SetActive(true);
				Bs._ObsCamera.audio.PlayOneShot(Bs._Game.twin);
			}
			else if (UIIngame.Instance.CTScore == UIIngame.Instance.TScore)
			{
				// A tie shows the no-winner image and plays no sound.
				this.m_imageNowin.SetActive(true);
			}
			this.m_btShowScore.SetActive(false);
		}
	}

	private void OnDisable()
	{
		UnityEngine.MonoBehaviour.print("script was removed");
	}

	/// <summary>
	/// Any idteam other than 1 or 2 creates no row.
	/// </summary>
	public void CreatePlayerScore(int idteam, string name, int kill, int death, int ping, int fps)
	{
		if (idteam == 1)
		{
			GameObject row = UnityEngine.Object.Instantiate(this.m_playerscoreprefab, this.m_posSpawnTeamTerroist.position, Quaternion.identity) as GameObject;
			row.transform.parent = this.m_posSpawnTeamTerroist;
			// Parenting through transform.parent keeps the row's world scale, so the local scale
			// is reset to match the parent.
			row.transform.localScale = Vector3.one;
			row.GetComponent<UIPlayerscore>().ShowInfor(name, kill, death, ping, fps);
			this.m_listgame.Add(row);
		}
		else if (idteam == 2)
		{
			GameObject row = UnityEngine.Object.Instantiate(this.m_playerscoreprefab, this.m_posSpawTeamCounter.position, Quaternion.identity) as GameObject;
			row.transform.parent = this.m_posSpawTeamCounter;
			row.transform.localScale = Vector3.one;
			row.GetComponent<UIPlayerscore>().ShowInfor(name, kill, death, ping, fps);
			this.m_listgame.Add(row);
		}
	}
}
