/*
 * Runs the online lobby panel: each time it is enabled it waits one second, starts a Photon
 * connection with the game version only if the client has never connected, and takes the player
 * name from PlayerPrefs when none is set. When connected it shows the server and ping labels and
 * asks APIConnect to check the room list; otherwise it writes the detailed connection state into
 * the status text. PVP and PVBOT set a shared ManagerCorevalue flag before the same room check.
 * Methods named after Photon's callback messages show or hide the reconnect button and clear flags
 * on the sibling ChooseServer component.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

public class UIGroupOnline : MonoBehaviour
{
    public GameObject m_btReconnect;
    public List<GameObject> m_listbt;
    public GameObject m_faineCreateRoom;
    public GameObject m_maxdccu;
    public GameObject m_loading;
    public GameObject m_txtserver;
    public GameObject m_txtping;
    [SerializeField]
    APIConnect m_connect;
    [SerializeField]
    GameObject m_imageconnect;
    [SerializeField]
    Text m_txtconnect;
    [SerializeField]
    bool m_isconnect;
    [SerializeField]
    GameObject m_btfind;
    [SerializeField]
    GameObject m_btCreate;

    void OnEnable()
    {
        // OnEnable fires on every activation, so reopening the panel repeats the connect attempt
        // and the room check.
        StartCoroutine(Connectsever());
    }

    IEnumerator Connectsever()
    {
        yield return new WaitForSeconds(1.0f);
        PhotonNetwork.automaticallySyncScene = true;
        // Only the PeerCreated state starts a connection; a client that was connected and then
        // dropped is in a different state and is not reconnected here.
        if (PhotonNetwork.connectionStateDetailed == ClientState.PeerCreated)
        {
            PhotonNetwork.ConnectUsingSettings(ManagerCorevalue.Instance.m_gameversion);
        }

        if (string.IsNullOrEmpty(PhotonNetwork.playerName))
        {
            PhotonNetwork.playerName = PlayerPrefs.GetString(ManagerPlayerpref.NamePlayer);
        }

        // Connecting is asynchronous, so on a first connection this usually takes the else branch;
        // the room check then comes later, from ShowCOnnected or OnReceivedRoomListUpdate.
        if (PhotonNetwork.connected)
        {
			// Stores the preferred region code on the sibling ChooseServer component.
			GetComponent<ChooseServer>().ServerHost = PhotonHandler.BestRegionCodeInPreferences;
            m_txtserver.SetActive(true);
            m_txtping.SetActive(true);
            FindRoom();
        }
        else
        {
            m_isconnect = false;
            m_txtconnect.text = PhotonNetwork.connectionStateDetailed.ToString();

        }
    }

    public void FindRoom()
    {

        m_connect.CheckListRoom();
    }

    public void PVBOT()
    {
        // Whichever of PVBOT or PVP ran last decides the flag, so it must be set before FindRoom.
        ManagerCorevalue.Instance.m_isfindPVBot = true;
        FindRoom();

    }

    /// <summary>
    /// Works like Connectsever without the delay or the region write, and also asks the leaderboard
    /// to check its data once connected.
    /// </summary>
    public void ConnectGame()
    {
        PhotonNetwork.automaticallySyncScene = true;
        if (PhotonNetwork.connectionStateDetailed == ClientState.PeerCreated)
        {
            PhotonNetwork.ConnectUsingSettings(ManagerCorevalue.Instance.m_gameversion);
        }

        if (string.IsNullOrEmpty(PhotonNetwork.playerName))
        {
            PhotonNetwork.playerName = PlayerPrefs.GetString(ManagerPlayerpref.NamePlayer);
        }

        if (PhotonNetwork.connected)
        {

            m_txtserver.SetActive(true);
            m_txtping.SetActive(true);
            APILeaderBoard.Instance.CheckData();
            FindRoom();
        }
        else
        {
            m_isconnect = false;
            m_txtconnect.text = PhotonNetwork.connectionStateDetailed.ToString();

        }
    }

    public void PVP()
    {
        ManagerCorevalue.Instance.m_isfindPVBot = false;
        FindRoom();
    }

    public void Quicklyplay()
    {
        PhotonNetwork.JoinRandomRoom();
    }

    public void ShowCOnnected()
    {
        if (m_listbt.Count > 0)
        {
            for (int i = 0; i < m_listbt.Count; i++)
            {
                m_listbt[i].SetActive(true);
            }
        }
        m_imageconnect.SetActive(false);
        // The buttons come back at once, but the room check waits one second in FindRomNow.
        StartCoroutine(FindRomNow());
    }

    public void ShowDissCOnnected()
    {
        if (m_listbt.Count > 0)
        {
            for (int i = 0; i < m_listbt.Count; i++)
            {
                m_listbt[i].SetActive(false);
            }
        }
        m_imageconnect.SetActive(false);

    }

    IEnumerator FindRomNow()
    {
        yield return new WaitForSeconds(1.0f);
        FindRoom();
    }

    /// <summary>
    /// REconnect 
    /// </summary>
    public void OnFailedToConnectToPhoton()
    {
		// While any of the three ChooseServer flags is set, the failure stays silent and the
		// reconnect button stays hidden.
		if (!this.GetComponent<ChooseServer> ().m_getdatanow && !this.GetComponent<ChooseServer> ().m_changing && !this.GetComponent<ChooseServer> ().m_chooserver) {
            m_txtconnect.text = "Can't connect to server!";
            m_btReconnect.SetActive(true);
        }
    }
    public void OnDisconnectedFromPhoton()
    {
		if (!this.GetComponent<ChooseServer> ().m_getdatanow && !this.GetComponent<ChooseServer> ().m_changing && !this.GetComponent<ChooseServer> ().m_chooserver) {
            m_txtconnect.text = "Can't connect to server!";
            m_btReconnect.SetActive(true);

        }
    }
    public void OnConnectedToPhoton()
    {
        // Clearing both flags on success lets later failures show the reconnect button again.
        m_btReconnect.SetActive(false);
		GetComponent<ChooseServer> ().m_chooserver = false;
		GetComponent<ChooseServer> ().m_changing = false;
    }

	public void OnConnectedToMaster(){
		GetComponent<ChooseServer> ().m_chooserver = false;
	}
    public void OnReceivedRoomListUpdate()
    {
        // Every room list update from the server reruns the room check.
        FindRoom();
    }

    public void ButtonCloseSHowRoom(Button m_bt)
    {
        // Fires the given button's onClick listeners as though it had been clicked.
        m_bt.onClick.Invoke();
    }


    public void OnPhotonCreateRoomFailed()
    {
        m_faineCreateRoom.SetActive(true);
        m_loading.SetActive(false);

    }
    public void OnPhotonMaxCccuReached()
    {
        m_maxdccu.SetActive(true);

    }

}
