/*
 * Room setup screen. It gathers the map, max players, bot mode and bot count into ManagerCorevalue
 * and RoomOptions, then creates an online room or an offline one through ServerOptions.CreateRoom.
 * SellectMap sets m_mapcurr, which both create methods read, so a map must be chosen before
 * creating a room.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UICreateRoom : MonoBehaviour
{
    [SerializeField]
    private InputField m_inputnamroom;

    [SerializeField]
    private Text m_txtnumberplayer;

    [SerializeField]
    private int m_maxPlayer;

    public int m_idmap;

    public string ss;

    private int m_numberbot;

    [SerializeField]
    private Toggle m_togleISplayBot;

    [SerializeField]
    private bool m_isPlayBot;

    [SerializeField]
    private int m_numberBot;

    [SerializeField]
    private int m_numberPlayer;

    [SerializeField]
    private GameObject m_GroupMaxbot;

    public List<MapInfo> m_listmapifo;

    public Text m_txtnameMap;

    public Text m_txtnumberbot;

    public int m_idmapcurr;

    public MapInfo m_mapcurr;

    public Toggle m_togleplaybot;

    public string[] tt = new string[]
	{
		"dd",
		"FF"
	};

    public int modegame;

    /// <summary>
    /// Each time the panel opens, the stored bot count is reset to 2.
    /// </summary>
    private void OnEnable()
    {
        ManagerCorevalue.Instance.m_isplayBot = this.m_isPlayBot;
        ManagerCorevalue.Instance.m_numberBotPVBot = 2;
        if (this.m_txtnumberbot != null)
        {
            this.m_txtnumberbot.text = ManagerCorevalue.Instance.m_numberBotPVBot.ToString();
        }
    }

    private void Awake()
    {
        // Random.Range with int arguments excludes its upper bound, so names run from "Room 1" to
        // "Room 998".
        int roomNumber = UnityEngine.Random.Range(1, 999);
        if (this.m_inputnamroom != null)
        {
            this.m_inputnamroom.text = "Room " + roomNumber.ToString();
        }
        this.m_numberBot = 2;
        this.m_numberPlayer = 2;
    }

    public void CheckPlaywithBot()
    {
        this.m_isPlayBot = !this.m_isPlayBot;
        ManagerCorevalue.Instance.m_isplayBot = this.m_isPlayBot;
        if (this.m_isPlayBot)
        {
            this.m_GroupMaxbot.SetActive(true);
        }
        else
        {
            this.m_GroupMaxbot.SetActive(false);
        }
    }

    /// <summary>
    /// Keeps the value between 1 and 4: "-" acts only at 2 or more and "+" only at 3 or less.
    /// Values of 6 or 8 set by the ChangeNUmberPlayer handlers can only be lowered here.
    /// </summary>
    public void Selecetvaluemaxplayer(string bt)
    {
        switch (bt)
        {
            case "-":
                if (this.m_maxPlayer >= 2)
                {
                    this.m_maxPlayer--;
                }
                break;
            case "+":
                if (this.m_maxPlayer <= 3)
                {
                    this.m_maxPlayer++;
                }
                break;
        }
        this.m_txtnumberplayer.text = this.m_maxPlayer.ToString();
    }

    /// <summary>
    /// The mode string goes in "C0" and the map name in "C1". The lobby list also exposes
    /// "CloseRoom", which TimeSever sets when a match ends.
    /// </summary>
    public void CreateRoom(GameObject g)
    {
        this.ss = this.m_inputnamroom.text;
        string mode;
        if (ManagerCorevalue.Instance.m_isplayBot)
        {
            mode = "PVBOT";
        }
        else
        {
            mode = "PVP";
        }
        RoomOptions roomOptions = new RoomOptions();
        roomOptions.maxPlayers = (byte)this.m_maxPlayer;
        roomOptions.customRoomProperties = new ExitGames.Client.Photon.Hashtable();
        roomOptions.customRoomProperties.Add("C1", this.m_mapcurr.m_nameMap);
        roomOptions.customRoomProperties.Add("C0", mode);
        roomOptions.customRoomProperties.Add("CountSWAT", "0");
        roomOptions.customRoomProperties.Add("CountTerrost", "0");
        roomOptions.customRoomPropertiesForLobby = new string[]
		{
			"C1",
			"C0",
			"CloseRoom",
			"CountSWAT",
			"CountTerrost"
		};
        GameObject loading = GameObject.Find("ImageLoading").gameObject;
        if (loading != null)
        {
            loading.transform.GetChild(0).transform.SetActive(true);
        }
        // The scene name is stored before CreateRoom so it can be read after the room is created.
        ServerOptions.m_namescene = this.m_mapcurr.m_nameScene;
        ServerOptions.CreateRoom(this.ss, roomOptions);
    }

    /// <summary>
    /// Bots are forced on, and the round time comes from the map; TimeSever keeps that time for
    /// offline play, and clearing m_EndGameOnline lets its countdown run.
    /// </summary>
    public void CreateRoomOfline()
    {
        PhotonNetwork.offlineMode = true;
        ManagerCorevalue.Instance.m_isplayOffline = true;
        PhotonNetwork.playerName = PlayerPrefs.GetString(ManagerPlayerpref.NamePlayer);
        RoomOptions roomOptions = new RoomOptions();
        roomOptions.MaxPlayers = (byte)this.m_maxPlayer;
        ManagerCorevalue.Instance.m_isplayBot = true;
        ManagerCorevalue.Instance.m_nameMap = this.m_mapcurr.m_nameMap;
        GameObject loading = GameObject.Find("ImageLoading").gameObject;
        if (loading != null)
        {
            loading.transform.GetChild(0).transform.SetActive(true);
        }
        ManagerCorevalue.Instance.m_TimeMaxInRound = this.m_mapcurr.m_timeround;
        ServerOptions.m_namescene = this.m_mapcurr.m_nameScene;
        ManagerCorevalue.Instance.m_EndGameOnline = false;
        ServerOptions.CreateRoom("My room", roomOptions);
    }

    public void Close(GameObject g)
    {
        g.SetActive(false);
    }

    /// <summary>
    /// Sets 4 players; ChangeNUmberPlayer4 sets 6 and ChangeNUmberPlayer6 sets 8.
    /// </summary>
    public void ChangeNUmberPlayer2()
    {
        this.m_maxPlayer = 4;
    }

    public void ChangeNUmberPlayer4()
    {
        this.m_maxPlayer = 6;
    }

    public void ChangeNUmberPlayer6()
    {
        this.m_maxPlayer = 8;
    }

    public void ChangeNUmberBot2()
    {
        ManagerCorevalue.Instance.m_numberBotPVBot = 2;
    }

    public void ChangeNUmberBot3()
    {
        ManagerCorevalue.Instance.m_numberBotPVBot = 3;
    }

    public void ChangeNUmberBot4()
    {
        ManagerCorevalue.Instance.m_numberBotPVBot = 4;
    }

    /// <summary>
    /// Cycles from 1 to 6: at 6 the count resets to 0 and the increment makes it 1. BackNumberBot
    /// wraps 1 to 6 the same way.
    /// </summary>
    public void NextNumberBot()
    {
        if (ManagerCorevalue.Instance.m_numberBotPVBot == 6)
        {
            ManagerCorevalue.Instance.m_numberBotPVBot = 0;
        }
        ManagerCorevalue.Instance.m_numberBotPVBot++;
        this.m_txtnumberbot.text = ManagerCorevalue.Instance.m_numberBotPVBot.ToString();
    }

    public void BackNumberBot()
    {
        if (ManagerCorevalue.Instance.m_numberBotPVBot == 1)
        {
            ManagerCorevalue.Instance.m_numberBotPVBot = 7;
        }
        ManagerCorevalue.Instance.m_numberBotPVBot--;
        this.m_txtnumberbot.text = ManagerCorevalue.Instance.m_numberBotPVBot.ToString();
    }

    /// <summary>
    /// Steps the map index and wraps it; with 3 maps, 2+1 goes to 0 and 0-1 goes to 2. Every avatar
    /// is hidden, then only the chosen map's avatar is shown.
    /// </summary>
    public void SellectMap(int m_value)
    {
        this.m_idmapcurr += m_value;
        if (this.m_idmapcurr > this.m_listmapifo.Count - 1)
        {
            this.m_idmapcurr = 0;
        }
        else if (this.m_idmapcurr < 0)
        {
            this.m_idmapcurr = this.m_listmapifo.Count - 1;
        }
        if (this.m_listmapifo.Count > 0)
        {
            for (int i = 0; i < this.m_listmapifo.Count; i++)
            {
                this.m_listmapifo[i].m_avatar.SetActive(false);
            }
        }
        this.m_mapcurr = this.m_listmapifo[this.m_idmapcurr];
        this.m_txtnameMap.text = this.m_mapcurr.m_nameMap;
        this.m_mapcurr.m_avatar.SetActive(true);
    }
}
