/*
 * Fills the player profile panel from PlayerPrefs each time it is enabled: kill, win and death
 * counts, the saved name, the level and an experience bar. ChangerNamePlayer writes the edited
 * name back to PlayerPrefs and copies it to the menu label.
 */
using UnityEngine;
using UnityEngine.UI;
using Facebook.Unity;

public class UIPlayerInfo : MonoBehaviour {

    [SerializeField]
    private Text m_txtkill;
    [SerializeField]
    private Text m_txtwinpvp;
    [SerializeField]
    private Text m_txtwinpvbot;
	[SerializeField]
	private Text m_txtdeaths;
    [SerializeField]
    private Text m_txtnameplayer;
    [SerializeField]
    private Text m_txtLevel;
    [SerializeField]
    private Slider m_sliderLevel;
	public InputField m_inputnameplayer;
	public Text m_txtnameplayerMenu;
    void OnEnable()
    {
        m_txtkill.text = PlayerPrefs.GetInt(ManagerPlayerpref.Kill).ToString();
        m_txtwinpvp.text = PlayerPrefs.GetInt(ManagerPlayerpref.WinPVP).ToString();
        m_txtwinpvbot.text = PlayerPrefs.GetInt(ManagerPlayerpref.WinPVBOT).ToString();
        m_txtdeaths.text = PlayerPrefs.GetInt(ManagerPlayerpref.Deaths).ToString();
		m_inputnameplayer.text = PlayerPrefs.GetString(ManagerPlayerpref.NamePlayer);
        // The stored level counts from zero, so a stored 0 shows as "Level 1".
        int level = PlayerPrefs.GetInt(ManagerPlayerpref.Level) + 1;
        m_txtLevel.text = "Level " + level.ToString();
        LevelScroll();
       
    }
	public void ChangerNamePlayer()
	{
		string name = m_inputnameplayer.text;
		m_txtnameplayerMenu.text = name;
		PlayerPrefs.SetString(ManagerPlayerpref.NamePlayer,name);
		PlayerPrefs.Save();
	}

    /// <summary>
    /// The bar runs from the experience needed for the stored level to the experience needed for
    /// the next one. With a stored level of 2 it spans entries 2 and 3 of LevelConfig, so the list
    /// needs an entry beyond the current level.
    /// </summary>
    void LevelScroll()
    {
        float exp = PlayerPrefs.GetFloat(ManagerPlayerpref.ExpCurr);
        m_sliderLevel.minValue = MinExpLevel();
        m_sliderLevel.maxValue = MaxEXPSlider();
        m_sliderLevel.value = exp;
    }
    float MinExpLevel()
    {
        int m_level = PlayerPrefs.GetInt(ManagerPlayerpref.Level);
        return LevelConfig.Instance.m_listdatalevel[m_level].m_expNeed;
    }

    float MaxEXPSlider()
    {
        int m_level = PlayerPrefs.GetInt(ManagerPlayerpref.Level) +1 ;
        return LevelConfig.Instance.m_listdatalevel[m_level].m_expNeed;
    }
}
