using UnityEngine;

/// <summary>
/// The match camera: follows the local player in first- or third-person view. The AudioSource on
/// its object plays the match's sounds.
/// </summary>
public class ObsCamera : Bs {
	public Player pl;
	public bool m_popupshow;
	bool m_thirdPerson;
	Vector3 m_offsetThirdPerson = new Vector3 (0f, 2f, -3f);

	public void ChangeCameraMode(){
		m_thirdPerson = !m_thirdPerson;
		Follow ();
	}

	void Update(){
		Follow ();
	}

	void Follow(){
		if (pl == null) {
			return;
		}
		transform.rotation = pl.transform.rotation;
		transform.position = pl.transform.position;
		if (m_thirdPerson) {
			transform.position = pl.transform.position + pl.transform.rotation * m_offsetThirdPerson;
		}
	}
}
