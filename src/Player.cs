using UnityEngine;

/// <summary>
/// The local player's body; a PlayerWeapon sits on the same object.
/// </summary>
public class Player : Bs {
	public Transform m_posHandbomb;
	public Animation m_aimHandboom;
}
