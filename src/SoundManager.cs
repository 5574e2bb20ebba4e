/*
 * Plays one-shot sound effects through a single audio source. A static instance set in Awake gives
 * access to it, and each time it is enabled it takes its volume from the core settings.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour {
	static SoundManager m_instance;
	public AudioSource[] m_listsourceaudio;
	public AudioSource m_audisource;
	public AudioClip m_soundheadshoot;
	public AudioClip m_soundOpenlv ;
	public AudioClip m_clipsoundMenu ;
	public AudioClip m_btClick ;
	public AudioClip m_soundcountime;

	/// <summary>
	/// This is null until a SoundManager has run Awake; if there are several, the last one to wake
	/// is kept.
	/// </summary>
	public static SoundManager Instance{
		get{return m_instance;}
	}
	// Use this for initialization

	void Awake(){
		m_instance = this;
	}
	void OnEnable(){


		// Without the core settings object, the source keeps its current volume.
		if (ManagerCorevalue.Instance != null) {
			m_audisource.volume = ManagerCorevalue.Instance.m_valuesound ;
		}
	}
	public void SoundHeadShoot(){
		m_audisource.PlayOneShot (m_soundheadshoot) ;
	}
	public void SoundCountTime(){
		m_audisource.PlayOneShot (m_soundcountime) ;
	}
	public void SoundClick(){
		m_audisource.PlayOneShot (m_btClick) ;
	}
	public void OpenLv(){
		m_audisource.PlayOneShot(m_soundOpenlv);
	}

}
