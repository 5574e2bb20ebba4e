/*
 * Shows the round countdown and ends the match once when it reaches zero. The time elapsed comes
 * from the room's "PropertyStartTime" set against PhotonNetwork.time when that key exists, and
 * otherwise from the time since the level loaded. GetTimeLeftString turns it into minutes and
 * seconds, stores them in mincount and secondcount, and OnGUI checks those values right after.
 */
using UnityEngine;
using UnityEngine.UI;

public class TimeSever : MonoBehaviour
{
	public Text m_txtTimeGame;

	public GameObject m_panelGameOver;

	private float secondcount;

	private float mincount = 2f;

	public bool m_Endgame;

	private bool m_first;

	private void Awake()
	{
		// An offline room brings its map's round time; the others play 300 seconds.
		if (!ManagerCorevalue.Instance.m_isplayOffline)
		{
			ManagerCorevalue.Instance.m_TimeMaxInRound = 300f;
		}
	}

	private void OnGUI()
	{
		double timePassed = Time.timeSinceLevelLoad;
		if (PhotonNetwork.room != null && PhotonNetwork.room.customProperties.ContainsKey("PropertyStartTime"))
		{
			timePassed = PhotonNetwork.time - (double)PhotonNetwork.room.customProperties["PropertyStartTime"];
		}
		if (!ManagerCorevalue.Instance.m_EndGameOnline)
		{
			this.m_txtTimeGame.text = this.GetTimeLeftString(timePassed);
			// Runs once, guarded by m_Endgame: it shows the results, freezes time, closes the room
			// and sets "CloseRoom", a key that lobbies can see.
			if (this.mincount <= 0f && this.secondcount <= 0f && !this.m_Endgame)
			{
				ManagerCorevalue.Instance.m_EndGameOnline = true;
				this.m_panelGameOver.SetActive(true);
				Bs._Game.ShowScore();
				UIIngame.Instance.m_btchooseteam.SetActive(false);
				GameObject fppGame = GameObject.Find("FPP-GAME-MAIN");
				if (fppGame != null)
				{
					fppGame.GetComponent<DemoFppGameCS>().enabled = false;
				}
				Time.timeScale = 0f;
				UIIngame.Instance.PaneExitEndGame();
				this.m_Endgame = true;
				ExitGames.Client.Photon.Hashtable hashtable = new ExitGames.Client.Photon.Hashtable();
				hashtable.Add("CloseRoom", "CLose");
				Bs._Game.CheckYouWinOrLoseSavData();
				PhotonNetwork.room.SetCustomProperties(hashtable, null, false);
				PhotonNetwork.room.open = false;
				PhotonNetwork.room.visible = true;
				GoogleAdsExample.Instance.ShowAdsfull();
				PhotonNetwork.room.removedFromList = true;
			}
			// The exact comparison works because both values come from integers; at 0:10 the timer
			// turns red and the sound plays once.
			if (this.secondcount == 10f && this.mincount == 0f && !this.m_first)
			{
				this.m_first = true;
                this.m_txtTimeGame.color = Color.red;
				SoundManager.Instance.SoundCountTime();
			}
		}
	}

	private string GetTimeLeftString(double timePassed)
	{
		// For example, a max of 300 and 250.4 elapsed leave 49.6, shown as "e 0:49". With -0.5
		// left, minutes and seconds both floor to -1, so the text shows "e 0:00" and the end check
		// passes.
		double timeLeft = ManagerCorevalue.Instance.m_TimeMaxInRound - timePassed;
		int minutes = Mathf.FloorToInt((float)timeLeft / 60f);
		this.mincount = minutes;
		int seconds = Mathf.FloorToInt((float)timeLeft) % 60;
		this.secondcount = seconds;
		if (this.mincount < 0f && this.secondcount < 0f)
		{
			return "e 0:00";
		}
		return "e " + minutes + ":" + seconds.ToString("00");
	}

	/// <summary>
	/// Restores normal time speed before leaving, since the end of a match sets it to 0.
	/// </summary>
	public void Exitgame()
	{
		Time.timeScale = 1f;
		PhotonNetwork.LeaveRoom();
	}
}
