/*
 * Throws a bomb: it spawns the prefab at the player's hand, pushes it along the camera's facing
 * direction with a fixed force, and spends one of the shop's bombs.
 */
using UnityEngine;

public class EventBomb : MonoBehaviour {
	public GameObject m_bomb;
	float m_Force =1400f ;

	public void  Bomb(){
		GameObject bomb = (GameObject)Instantiate(m_bomb, Bs._ObsCamera.pl.m_posHandbomb.position , Bs._ObsCamera.pl.m_posHandbomb.rotation);
		Debug.Log ("Nem bomb");
		bomb.GetComponent<Rigidbody> ().AddForce ( Bs._ObsCamera.transform.forward*m_Force);
		ShopWeapon.Instance.m_numBomb--;
		ShopWeapon.Instance.m_txtnumbom.text = ShopWeapon.Instance.m_numBomb.ToString () ;
		// When no bombs are left, the shop switches back to the current gun.
		if(ShopWeapon.Instance.m_numBomb <=0){
			ShopWeapon.Instance.CurrentGun();
		}
	}

}
