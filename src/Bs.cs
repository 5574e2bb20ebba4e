using UnityEngine;

/// <summary>
/// Base of the match classes: finds the scene's camera, game and team selection, and looks again
/// once the one held is gone with its scene.
/// </summary>
public class Bs : MonoBehaviour {
	static ObsCamera m_obsCamera;
	static Game m_game;
	static TeamSelectGui m_teamSelectGui;

	public static ObsCamera _ObsCamera{
		get{
			if (m_obsCamera == null) {
				m_obsCamera = FindObjectOfType<ObsCamera> ();
			}
			return m_obsCamera;
		}
	}

	public static Game _Game{
		get{
			if (m_game == null) {
				m_game = FindObjectOfType<Game> ();
			}
			return m_game;
		}
	}

	public static TeamSelectGui _TeamSelectGui{
		get{
			if (m_teamSelectGui == null) {
				m_teamSelectGui = FindObjectOfType<TeamSelectGui> ();
			}
			return m_teamSelectGui;
		}
	}
}
