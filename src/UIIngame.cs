/*
 * Runs the in-match HUD and menus as a singleton reached through Instance, which Awake sets. Awake
 * picks the team-selection UI from the room's "C0" property and ManagerCorevalue flags, testing
 * PVP, offline, PVBOT and custom game in that order; the first match wins. In PVBOT the master
 * adds bots, and in an offline match the master starts with one bot per team. Opening a panel
 * pauses play by disabling DemoFppGameCS on "FPP-GAME-MAIN" and setting ObsCamera.m_popupshow, and
 * closing it undoes both. ShowEarnIngame records the kill and death counts that ExitGame then adds
 * to the saved totals.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;

public class UIIngame : Photon.MonoBehaviour
{
    /// <summary>
    /// Awake assigns this, so the most recently woken instance is the one Instance returns.
    /// </summary>
    public static UIIngame m_instance;
    public static UIIngame Instance {
        get {
            return m_instance;
        }
    }
    public GameObject m_btShot;
    /// <summary>
    /// Found in Awake; team and skin choices are passed on to it.
    /// </summary>
    TeamSelectGui m_game;
    public UIBoadScore m_boadscore;
    private bool m_ishowscore;
    public UIShowTextKill m_showtxtkill;
    public GameObject m_txtnewlv;
    public int TScore;
    public int CTScore;
    [SerializeField]
    GameObject m_TeamOnline;
    [SerializeField]
    GameObject m_Teamoffline;
    [SerializeField]
    GameObject m_tempvbot;
    /// <summary>
    /// Offline bot counts per team start at 0, and the master's offline setup in Awake raises each
    /// to 1.
    /// </summary>
    int m_numberbotTeamTerrorsi;
    int m_numberbotTeamSwat;
    public GameObject m_btbackteam1, m_btbackteam2;
    public GameObject m_btNextteam1, m_btNextteam2;
    public Text m_txtnumberteam1Bot, m_txtnumberteam2Bot;
    public int m_goldEarn;
    public int m_expearn;
    [SerializeField]
    Text m_txtexpEarn;
    [SerializeField]
    Text m_txtGoldEarn;
    [SerializeField]
    Text m_txtexpEarnEndGame;
    [SerializeField]
    Text m_txtGoldEarnEndGame;
    /// <summary>
    /// Holds the values read by the latest ShowEarnIngame; ExitGame adds them to the saved stats,
    /// so without an exit panel shown first it adds 0.
    /// </summary>
    int kill, deads;
    [SerializeField]
    GameObject m_ChooseteamOffline;
    [SerializeField]
    GameObject m_chooseTeampvp;

    /// <summary>
    /// Holds the PVP or offline team panel Awake picked; it stays null in the PVBOT and custom-game
    /// branches, where the choose-team button is hidden.
    /// </summary>
    GameObject m_chooseteamcurre;
    public GameObject m_imageRip;
    public GameObject m_PanelExit;
    public GameObject m_PanelExitEndGame;
    public GameObject m_btExit;
    public UIHelpControll m_help;
    [SerializeField]
    bool m_ishelpbool;
    void Awake()
    {
        // GetInt gives 0 for a missing key, so a first run turns help on.
        if (PlayerPrefs.GetInt(ManagerPlayerpref.FirtHelp) == 0)
        {
            m_ishelpbool = true;
        }
        else
        {
            m_ishelpbool = false;
        }
        ManagerCorevalue.Instance.m_isdcgameclickexit = false;
        m_instance = this;
        m_txtnameplayer.text = PhotonNetwork.playerName;
        m_game = FindObjectOfType<TeamSelectGui>();
        //DetectBot
        if (!PhotonNetwork.isMasterClient)
        {
            // A client that is not the master learns bot mode from the room's "C0" property, while
            // the master's m_isplayBot is left as it was.
            if (PhotonNetwork.room.customProperties ["C0"].ToString() == "PVBOT")
            {
                ManagerCorevalue.Instance.m_isplayBot = true;
            }
        }

        //Online
        if (!PhotonNetwork.offlineMode && PhotonNetwork.room.customProperties ["C0"].ToString() == "PVP")
        {
            m_TeamOnline.SetActive(true);
            m_Teamoffline.SetActive(false);
            m_tempvbot.SetActive(false);
            m_btchooseteam.SetActive(true);
            m_chooseteamcurre = m_chooseTeampvp;
        }
        //OffLine
        else if (ManagerCorevalue.Instance.m_isplayOffline && !ManagerCorevalue.Instance.m_iplaycustomgame)
        {
            m_TeamOnline.SetActive(false);
            m_Teamoffline.SetActive(true);
            m_tempvbot.SetActive(false);
            m_btchooseteam.SetActive(true);
            m_chooseteamcurre = m_ChooseteamOffline;
        }
        // PVBOT
        else if (!PhotonNetwork.offlineMode && PhotonNetwork.room.customProperties ["C0"].ToString() == "PVBOT")
        {
            if (PhotonNetwork.isMasterClient)
            {
                // Only the master adds bots, so they are created once per room, with the count
                // taken from ManagerCorevalue.
                Bs._TeamSelectGui.AddBot(ManagerCorevalue.Instance.m_numberBotPVBot);
            }
            m_TeamOnline.SetActive(false);
            m_Teamoffline.SetActive(false);
            m_tempvbot.SetActive(true);
            m_btchooseteam.SetActive(false);
        }
        else if (ManagerCorevalue.Instance.m_iplaycustomgame)
        {
            m_TeamOnline.SetActive(false);
            m_Teamoffline.SetActive(false);
            m_tempvbot.SetActive(false);
            m_btchooseteam.SetActive(false);
        }

        // Each AddBotOffline call raises its team's counter from 0 to 1 and updates that team's
        // label.
        if (PhotonNetwork.isMasterClient && PhotonNetwork.offlineMode && ManagerCorevalue.Instance.m_isplayOffline && !ManagerCorevalue.Instance.m_iplaycustomgame)
        {
            AddBotOffline(1);
            AddBotOffline(2);
        }

    }
    private bool m_showChat;

    /// <summary>
    /// Show Chat
    /// </summary>
    /// <param name="g">
    public void SHowChat(GameObject g)
    {
        // Visibility follows a private toggle, not g's current state, so the first call always
        // shows g.
        m_showChat = !m_showChat;
        if (m_showChat)
        {
            g.SetActive(true);
        }
        else
        {
            g.SetActive(false);
        }
    }
    public Text m_txtPing;
    void Start()
    {
        // Bot-mode players skip team choice: the team groups are hidden and counter-terrorist is
        // picked for them.
        if (ManagerCorevalue.Instance.m_isplayBot)
        {
            HidenAllOBJ();
            m_game.ChosseTeamCounterTerrorist();
        }
        MNUseExample.m_played = 1;
        PlayerPrefs.SetInt("Played", 1);

    }

    public void ChangeCameraMode()
    {
        Bs._ObsCamera.ChangeCameraMode();

    }

    public void ExitGame()
    {
        // Time is restored because Pause sets the time scale to 0.
        Time.timeScale = 1f;
        // Adds this match's kills and deaths to the saved totals, then saves before leaving the
        // room.
        int savedKill = PlayerPrefs.GetInt(ManagerPlayerpref.Kill);
        int savedDeaths = PlayerPrefs.GetInt(ManagerPlayerpref.Deaths);
        savedKill += kill;
        savedDeaths += deads;
        PlayerPrefs.SetInt(ManagerPlayerpref.Kill, savedKill);
        PlayerPrefs.SetInt(ManagerPlayerpref.Deaths, savedDeaths);
        PlayerPrefs.Save();
        ManagerCorevalue.Instance.m_exitnoclick = true;
        PhotonNetwork.LeaveRoom();
    }

    /// <summary>
    /// Show BaoScore
    /// </summary>
    /// <param name="g">
    public void SHowScore(GameObject g)
    {
        m_ishowscore = !m_ishowscore;
        // The branch depends on g's active state, while m_ishowscore flips on its own.
        if (!g.activeInHierarchy)
        {
            // Disabling DemoFppGameCS and setting m_popupshow is how each panel here pauses
            // gameplay input; the matching close turns both back.
            GameObject fppGame = GameObject.Find("FPP-GAME-MAIN").gameObject;
            if (fppGame != null)
            {
                fppGame.GetComponent<DemoFppGameCS>().enabled = false;
            }
            g.SetActive(true);
            Bs._Game.ShowScore();
            Bs._ObsCamera.m_popupshow = true;
        }
        else
        {
            GameObject fppGame = GameObject.Find("FPP-GAME-MAIN").gameObject;
            if (fppGame != null)
            {
                fppGame.GetComponent<DemoFppGameCS>().enabled = true;
            }
            g.SetActive(false);
            Bs._ObsCamera.m_popupshow = false;
        }
    }

    /// <summary>
    /// ShowName
    /// </summary>
    [SerializeField]
    Text m_txtstutus;
    public void OnPhotonPlayerConnected(PhotonPlayer player)
    {
        Ext.SetActive(m_txtstutus, true);
        m_txtstutus.text = "Welcom Player " + player.name + " Connected game";
    }

    public void OnPhotonPlayerDisconnected(PhotonPlayer player)
    {
        Ext.SetActive(m_txtstutus, true);
        m_txtstutus.text = "WTF! Player " + player.name + " Disconnected game";
    }

    //Armor show
    public Text m_txtArmor;
    public void ChangervaluerArmor(int m_value)
    {
        m_txtArmor.text = m_value.ToString();
    }

    //LIfe

    public Text m_txtlife;
    public void ChangervaluerLife(int m_valuelife)
    {
        // At 20 or below the text turns red, above it white again; a negative value leaves the last
        // number shown.
        if (m_valuelife <= 20)
        {
            m_txtlife.color = Color.red;
        }
        else
        {
            m_txtlife.color = Color.white;
        }
        if (m_valuelife >= 0)
        {
            m_txtlife.text = m_valuelife.ToString();
        }
    }

    //ChangeAvata
    public GameObject m_avatargun43, m_avatargun47, m_avatargun31;

    public void ChangerAvartatGun(int m_idgun)
    {
        // All three avatars are hidden first so that at most one shows; an id other than 43, 47 or
        // 31 leaves none visible.
        m_avatargun43.SetActive(false);
        m_avatargun31.SetActive(false);
        m_avatargun47.SetActive(false);
        switch (m_idgun)
        {
            case 43:
                m_avatargun43.SetActive(true);
                break;
            case 47:
                m_avatargun47.SetActive(true);
                break;
            case 31:
                m_avatargun31.SetActive(true);
                break;
            default:
                break;
        }
    }

    public Text m_txtbuleetcurr;
    public Text m_bullettotal;

    public Text m_txtstatustteam1, m_txtstatustteam2;
    public Text m_txtscoreteam1;
    public Text m_txtscoreteam2;
    public Text m_txtnameplayer;
    [SerializeField]
    Text m_txtnumberTerrorist, m_txtnumberCounterTerrorist;
    public void ShowNumberPeople()
    {
        int team1 = 0;
        int team2 = 0;
		// Blue players count as team1 and red players as team2.
		if (PhotonNetwork.room.playerCount > 0) {
			foreach (PhotonPlayer m_pl in PhotonNetwork.playerList) {
				if (m_pl.GetTeam () == PunTeams.Team.blue) {
					team1 += 1;
				}
				if (m_pl.GetTeam () == PunTeams.Team.red) {
					team2 += 1;
				}
			}
		}


        // Outside people mode the terrorist label comes from Bs._Game.ReturnTerroist instead; for
        // example, with 2 blue and 1 red player and ReturnTerroist returning 4, the labels read 4
        // and 1.
        if (Bs._Game.m_modegamePlayPeople)
        {
            m_txtnumberTerrorist.text = team1.ToString();
            m_txtnumberCounterTerrorist.text = team2.ToString();
        }
        else
        {
            m_txtnumberTerrorist.text = Bs._Game.ReturnTerroist().ToString();
            m_txtnumberCounterTerrorist.text = team2.ToString();
        }

    }

    public void Showplayerplayeoffline(int teamterroist, int teamswat)
    {
        m_txtnumberTerrorist.text = teamterroist.ToString();
        m_txtnumberCounterTerrorist.text = teamswat.ToString();

    }

    //ShowHeadShoot
    public GameObject m_imageheadshoot;
    public void ShowHeadShoot()
    {
        m_imageheadshoot.SetActive(true);
        // hiden turns the image off after 1.5 seconds; with overlapping headshots the first
        // coroutine to finish hides it.
        StartCoroutine(hiden());
    }
    public void ShowPanelexit()
    {
        m_PanelExit.SetActive(true);
        // Filling the earnings also records kills and deaths for ExitGame.
        ShowEarnIngame(m_txtGoldEarn, m_txtexpEarn);
    }

    public void PaneExitEndGame()
    {
        m_PanelExitEndGame.SetActive(true);
        // The end-game panel hides the normal exit button.
        m_btExit.SetActive(false);
        ShowEarnIngame(m_txtGoldEarnEndGame, m_txtexpEarnEndGame);
    }

    IEnumerator hiden()
    {
        yield return new WaitForSeconds(1.50f);
        m_imageheadshoot.SetActive(false);
    }

    public GameObject m_groupsellectTeam, m_groupTerorists, m_groupCounterTerorists, m_groupAll;
    public GameObject m_groupskinnbot;

    void HidenAllOBJ()
    {
        m_groupCounterTerorists.SetActive(false);
        m_groupTerorists.SetActive(false);
    }

    public void HidenGameObject(GameObject g)
    {
        m_ishowscore = false;
        g.SetActive(false);
    }

    public void CloseGameObject(GameObject gg)
    {
        m_ishowscore = false;

        // Also closes the current team panel when one was chosen; both null checks let either part
        // be absent.
        if (m_chooseteamcurre != null)
        {
            m_chooseteamcurre.SetActive(false);
        }
        if (gg != null)
        {
            gg.SetActive(false);
        }
    }

    /// <summary>
    /// Same as CloseGameObject but leaves m_ishowscore unchanged.
    /// </summary>
    public void CloseGameObjectPanelScore(GameObject gg)
    {

        if (m_chooseteamcurre != null)
        {
            m_chooseteamcurre.SetActive(false);
        }
        if (gg != null)
        {
            gg.SetActive(false);
        }
    }

    public void Hidenscore(GameObject h)
    {
        // Undoes SHowScore and also hides both team groups.
        HidenAllOBJ();
        m_ishowscore = false;
        h.SetActive(false);

        GameObject fppGame = GameObject.Find("FPP-GAME-MAIN").gameObject;
        if (fppGame != null)
        {
            fppGame.GetComponent<DemoFppGameCS>().enabled = true;
        }

        Bs._ObsCamera.m_popupshow = false;
    }

    public void ShowGameObject(GameObject g)
    {
        HidenAllOBJ();
        g.SetActive(true);
    }

    public void ChooseTeamTerrorist()
    {
        m_game.ChosseTeamTerrorist();
        if (m_ishelpbool)
        {
            // The help tip gets team 1 here and team 2 in the counter-terrorist path.
            m_help.idteam = 1;
            m_help.ShowTip2();
        }
    }

    public void BtChooseteam()
    {
        // Opening the panel pauses input with ShowOrHidenTouch(0), and closing it resumes input
        // with 1.
        if (!m_chooseteamcurre.activeInHierarchy)
        {
            m_chooseteamcurre.SetActive(true);
            ShowOrHidenTouch(0);
        }
        else
        {
            m_chooseteamcurre.SetActive(false);
            ShowOrHidenTouch(1);
        }
    }

    public void ChooseTeamCounterTerrorist()
    {
        m_game.ChosseTeamCounterTerrorist();
        if (m_ishelpbool)
        {
            m_help.idteam = 2;
            m_help.ShowTip2();
        }

    }
    /// <summary>
    /// //Ongame
    /// </summary>
    public void Back()
    {
        m_groupsellectTeam.SetActive(true);
        m_groupCounterTerorists.SetActive(false);
        m_groupTerorists.SetActive(false);
    }

    public void SellectPlayerTeamTerrorist(int idskinn)
    {
        m_game.ChoosePlayerTeamTerriorist(idskinn);
        m_groupAll.SetActive(false);
        if (m_ishelpbool)
        {
            m_help.ShowTip3();
        }

    }

    public void Pause()
    {
        // Freezes time after requesting a full-screen ad; ExitGame and ButoonNoExit set the scale
        // back to 1.
        GoogleAdsExample.Instance.ShowAdsfull();
        Time.timeScale = 0f;
    }

    public void SellectPlayerTeamCounterTerrorist(int idskin2)
    {
        m_game.ChoosePlayerTeamCounterTerriorist(idskin2);
        m_groupAll.SetActive(false);
        m_tempvbot.SetActive(false);
        if (m_ishelpbool)
        {
            m_help.ShowTip3();
        }

    }

    public void SellectPlayerPlayPVBOT(int idskin3)
    {
        // A PVBOT player is always put on the counter-terrorist side before the skin is applied
        // through a fresh TeamSelectGui lookup.
        m_game.ChosseTeamCounterTerrorist();

        m_groupAll.SetActive(false);
        m_tempvbot.SetActive(false);


        TeamSelectGui m_team = FindObjectOfType<TeamSelectGui>();
        if (m_team != null)
        {
            m_team.ChoosePlaySkinBot(idskin3);
        }
        if (m_ishelpbool)
        {
            m_help.idteam = 2;
            m_help.ShowTip3();
        }
    }

    public void ChooseSkinnPlaywithbot(int id)
    {
        m_game.ChoosePlaySkinBot(id);
        m_groupAll.SetActive(false);

        if (m_ishelpbool)
        {
            m_help.idteam = 2;
            m_help.ShowTip3();
        }
    }


    //Offline

    public void AddBotOffline(int idteam)
    {
        // Each add creates a bot and updates the label; at 5 the Next button hides, and below 5
        // the Back button shows, so 4 to 5 hides Next and 1 to 2 shows Back. The hidden button is
        // what stops further adds, because the counter itself has no cap. An id other than 1 or 2
        // does nothing.
        if (idteam == 1)
        {
            m_numberbotTeamTerrorsi += 1;
            m_game.CreateBotOffline(idteam);
            m_txtnumberteam1Bot.text = m_numberbotTeamTerrorsi.ToString();
            if (m_numberbotTeamTerrorsi >= 5)
            {

                m_btNextteam1.SetActive(false);
            }
            else
            {
                m_btbackteam1.SetActive(true);
            }
        }
        if (idteam == 2)
        {
            m_numberbotTeamSwat += 1;
            m_game.CreateBotOffline(idteam);
            m_txtnumberteam2Bot.text = m_numberbotTeamSwat.ToString();
            if (m_numberbotTeamSwat >= 5)
            {

                m_btNextteam2.SetActive(false);
            }
            else
            {
                m_btbackteam2.SetActive(true);
            }
        }
    }

    public void Removebot(int id)
    {

        // Mirrors AddBotOffline: at 1 or fewer the Back button hides, so 2 to 1 keeps at least one
        // bot through the UI, and 5 to 4 shows Next again.
        if (id == 1)
        {
            m_numberbotTeamTerrorsi -= 1;
            m_game.RemoveBot(id);
            m_txtnumberteam1Bot.text = m_numberbotTeamTerrorsi.ToString();
            if (m_numberbotTeamTerrorsi <= 1)
            {

                m_btbackteam1.SetActive(false);
            }
            else
            {
                m_btNextteam1.SetActive(true);
            }
        }

        if (id == 2)
        {
            m_numberbotTeamSwat -= 1;
            m_game.RemoveBot(id);
            m_txtnumberteam2Bot.text = m_numberbotTeamSwat.ToString();
            if (m_numberbotTeamSwat <= 1)
            {

                m_btbackteam2.SetActive(false);
            }
            else
            {
                m_btNextteam2.SetActive(true);
            }

        }

    }
    public void ShowEarnIngame(Text m_txtgold, Text m_txtExp)
    {
        // Pauses input, reads kills and deaths, and works out rewards: gold is kill*100 and exp is
        // kill*5+10, so 3 kills give "+ 300 Gold" and "+25EXP", and 0 kills still give 10 exp.
        GameObject fppGame = GameObject.Find("FPP-GAME-MAIN").gameObject;
        if (fppGame != null)
        {
            fppGame.GetComponent<DemoFppGameCS>().enabled = false;
        }
        Bs._ObsCamera.m_popupshow = true;
        kill = Bs._Game.KilledPlayer();
        deads = Bs._Game.DeathsPlayer();
        //Show gold +

        m_goldEarn = kill * 100;
        m_txtgold.text = "+ " + m_goldEarn.ToString() + " Gold";

        //Exp

        m_expearn = kill * 5 + 10;
        m_txtExp.text = "+" + m_expearn.ToString() + "EXP";
    }

    public void ButoonNoExit()
    {
        // Undoes both Pause and the input pause that the exit panel set.
        Time.timeScale = 1;
        GameObject fppGame = GameObject.Find("FPP-GAME-MAIN").gameObject;
        if (fppGame != null)
        {
            fppGame.GetComponent<DemoFppGameCS>().enabled = true;
        }
        Bs._ObsCamera.m_popupshow = false;
    }

    public void ShowOrHidenTouch(int id)
    {
        // Input is disabled first; id 0 keeps it off and marks a popup, and any other id turns it
        // back on.
        GameObject fppGame = GameObject.Find("FPP-GAME-MAIN").gameObject;
        if (fppGame != null)
        {
            fppGame.GetComponent<DemoFppGameCS>().enabled = false;
        }
        if (id == 0)
        {
            fppGame.GetComponent<DemoFppGameCS>().enabled = false;
            Bs._ObsCamera.m_popupshow = true;
        }
        else
        {
            fppGame.GetComponent<DemoFppGameCS>().enabled = true;
            Bs._ObsCamera.m_popupshow = false;
        }
    }
    public void PlaySoundCLick()
    {
        SoundManager.Instance.SoundClick();
    }
    public void ChangeTitleChoosTeam(Text m_txt)
    {
        m_txt.text = "Choose Team";
    }

    public void ChangeTitleChoosCharracto(Text m_txt)
    {
        m_txt.text = "Choose Character";
    }

    public void adsShow()
    {
        GoogleAdsExample.Instance.ShowAdsfull();
    }

    public void AddRoomPropertyNumberPeople(int idteam)
    {
        // The counter is stored as a string: it is read, parsed, raised by one and written back,
        // so "3" becomes "4". idteam 1 updates "CountSWAT", and any other value updates
        // "CountTerrost".
        ExitGames.Client.Photon.Hashtable hashtable = new ExitGames.Client.Photon.Hashtable();
        if (idteam == 1)
        {
            int number = int.Parse(PhotonNetwork.room.customProperties["CountSWAT"].ToString());
            number++;
            hashtable.Add("CountSWAT", number.ToString());
            PhotonNetwork.room.SetCustomProperties(hashtable, null, false);
        }
        else
        {
            int number = int.Parse(PhotonNetwork.room.customProperties["CountTerrost"].ToString());
            number++;
            hashtable.Add("CountTerrost", number.ToString());
            PhotonNetwork.room.SetCustomProperties(hashtable, null, false);
        }

    }



    public void ButtonAutoAssignTeam()
    {
        // Joins the side with fewer people, counted as ShowNumberPeople counts them; terrorists on
        // a tie.
        ShowNumberPeople();
        // The labels are parsed back to ints; with 3 terrorists and 2 counter-terrorists, 2 < 3
        // picks counter-terrorist.
        if (int.Parse(m_txtnumberCounterTerrorist.text) < int.Parse(m_txtnumberTerrorist.text))
        {
            ChooseTeamCounterTerrorist();
        }
        else
        {
            ChooseTeamTerrorist();
        }
    }

    public List<GameObject> m_listimageTeamswat;
    public List<GameObject> m_listimageTeamTerroist;
    public int numberSwatCurr, numberTerroistCurr;
    public bool m_isFirstChooseTeamOffline;

    public void ShowPlayerCurrentTeamSwat(int number)
    {
        // An unchanged number does nothing; otherwise every image is hidden and the first number
        // are shown, so 3 turns on images 0 to 2. number must not exceed the list size.
        if (number == numberSwatCurr)
        {

        }
        else
        {
            numberSwatCurr = number;
            Debug.Log("UpdateImage");
            foreach (var m in m_listimageTeamswat)
            {
                m.SetActive(false);
            }
            for (int i = 0; i < number; i++)
            {
                m_listimageTeamswat[i].SetActive(true);
            }
        }

    }

    public void ShowPlayerCurrentTeamTerroist(int number)
    {

        // Same as the SWAT version, for the terrorist images.
        if (number == numberTerroistCurr)
        {

        }
        else
        {
            numberTerroistCurr = number;
            Debug.Log("UpdateImage");
            foreach (var m in m_listimageTeamTerroist)
            {
                m.SetActive(false);
            }
            for (int i = 0; i < number; i++)
            {
                m_listimageTeamTerroist[i].SetActive(true);
            }
        }

    }
    public Slider m_valueaim;

    public void Changervalueaim()
    {
        // Copies the slider value into the shared aim speed.
        ManagerCorevalue.Instance.m_speedaim = m_valueaim.value;
    }

    /// <summary>
    /// Shown in the PVP and offline branches of Awake and hidden in PVBOT and custom games.
    /// </summary>
    public GameObject m_btchooseteam;
    bool m_iChangeTeam;

}
