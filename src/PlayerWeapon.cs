using UnityEngine;

public enum TypeWeapon {
	M31,
	M43,
	Ak41,
	Boom
}

/// <summary>
/// The weapon in hand. Callers set m_TypeWeapon, then m_test; the next Update takes that weapon and
/// shows its icon.
/// </summary>
public class PlayerWeapon : Bs {
	public TypeWeapon m_TypeWeapon;
	public bool m_test;

	void Update(){
		if (!m_test) {
			return;
		}
		m_test = false;
		switch (m_TypeWeapon) {
		case TypeWeapon.M31:
			UIIngame.Instance.ChangerAvartatGun (31);
			break;
		case TypeWeapon.M43:
			UIIngame.Instance.ChangerAvartatGun (43);
			break;
		case TypeWeapon.Ak41:
			UIIngame.Instance.ChangerAvartatGun (47);
			break;
		default:
			// The grenade has no icon.
			UIIngame.Instance.ChangerAvartatGun (0);
			break;
		}
	}
}
