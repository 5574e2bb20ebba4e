/*
 * Plays the "Fire" clip on a hand animation looked up on each call.
 */
using UnityEngine;

public class WeaponBoom : MonoBehaviour {

	public Animation m_handboom;
	void Awake()
	{}

	public void NemBoom()
	{
		m_handboom = Bs._ObsCamera.pl.m_aimHandboom;
		m_handboom.Play("Fire");

	}
}
