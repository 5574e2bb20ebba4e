/*
 * Whether the player has each gun, 31, 43 and 47, and the grenade.
 */
using System;

[Serializable]
public class AvailibleWeapon {
	public bool m_haveGun31;
	public bool m_haveGun43;
	public bool m_haveGun47;
	public bool m_havebomb;
}
