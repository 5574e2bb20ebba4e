/*
 * Switches the player's weapon to the bomb and swaps the shoot button for the bomb button.
 */
using UnityEngine;

public class MYWeapon : MonoBehaviour {
	public GameObject m_BtShoot;
	public GameObject m_btbom ;
	public void BombSelect(){
		Bs._ObsCamera.pl.GetComponent<PlayerWeapon> ().m_TypeWeapon = TypeWeapon.Boom ;
		Bs._ObsCamera.pl.GetComponent<PlayerWeapon> ().m_test = true ;
		m_BtShoot.SetActive (false);
		m_btbom.SetActive (true);
	}

}
