/*
 * Shows how many players are on each team in a Photon room and which team-join buttons to offer.
 * OnEnable switches the listed objects off or on and sets the join buttons from the local player's
 * team. Update recounts every player on each frame while the client is connected and inside a
 * room.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class UIRoomData : MonoBehaviour {

	public Text m_numberTeamSwat;
	public Text m_txtNumberTeamTErrorist;
	public GameObject m_joinswat;
	public GameObject m_joindterroist;
	int teamswat = 0;
	int teamterroist = 0; 
	public List<GameObject> m_objOff = new List<GameObject>();
	public List<GameObject>  m_objOn = new List<GameObject>();
    void OnEnable()
    {
            if (m_objOff.Count > 0)
            {
                foreach (GameObject m_g in m_objOff)
                {
                    m_g.SetActive(false);
                }
            }

            if (m_objOn.Count > 0)
            {
                foreach (GameObject m_g in m_objOn)
                {
                    m_g.SetActive(true);
                }
            }

        // The blue check stands apart from the red/none chain; a blue player matches neither of
        // the later tests, so the button state set here stays.
        if (PhotonNetwork.player.GetTeam() == PunTeams.Team.blue)
        {

            m_joinswat.SetActive(false);
            m_joindterroist.SetActive(true);
        }
        if (PhotonNetwork.player.GetTeam() == PunTeams.Team.red)
        {
            m_joinswat.SetActive(true);
            m_joindterroist.SetActive(false);

        }
        else if (PhotonNetwork.player.GetTeam() == PunTeams.Team.none)
        {
            m_joinswat.SetActive(false);
            m_joindterroist.SetActive(false);
        }

    }

	public void Update () {

		if (PhotonNetwork.connected) {
			if (PhotonNetwork.room != null) {
				teamterroist = 0;
				teamswat = 0;
				if(PhotonNetwork.room.playerCount > 0)
				{
					foreach (PhotonPlayer player in PhotonNetwork.playerList){
						// Blue players are counted toward the terrorist label and red players
						// toward the SWAT label.
						if(player.GetTeam() == PunTeams.Team.blue)
						{
							teamterroist++;
						}
						if (player.GetTeam() == PunTeams.Team.red)
						{
							teamswat++;
						}
						
					}
					
					
				}
				// Only counts above one use the plural, so an empty team shows "0 Player".
				if(teamswat >1)
				{
					m_numberTeamSwat.text = teamswat.ToString() +" Players";
				}
				else{
						m_numberTeamSwat.text = teamswat.ToString() +" Player";
				}
				if(teamterroist >1)
				{
					m_txtNumberTeamTErrorist.text = teamterroist.ToString() +" Players";
				}
				else{
						m_txtNumberTeamTErrorist.text = teamterroist.ToString() +" Player";
				}
			}
			
		}
	
	}
}
