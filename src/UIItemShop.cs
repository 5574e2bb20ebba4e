/*
 * Shows one gun in the shop and fills in its price, name and picture each time it is enabled. For
 * gun ids 31 and 43 it reads a stored unlock flag and shows the gun as already owned. Clicking
 * passes the price, id and this item to a UIpopupbuy popup, and that popup's BUY later calls
 * UpdateIteam to switch this entry to the owned state.
 */
using UnityEngine;

using DG.Tweening;
using UnityEngine.UI;
public class UIItemShop : MonoBehaviour {

    public GameObject m_lockimg;
    public Text m_txtnamegun;
    public Text m_txtPrice;
    public Image m_imageGun;
	public Button m_btIteam;
	public int goldbuy;
    public Sprite m_avatargun;
    public string m_namegun;
	public int gunid;

    void OnEnable()
    {
        m_txtPrice.text = goldbuy.ToString();
        m_txtnamegun.text = m_namegun;
        m_imageGun.sprite = m_avatargun;
        // Only ids 31 and 43 have an unlock flag; for any other id the lock image keeps whatever
        // active state it already had.
        switch (gunid)
        {
            case 31:
                if (PlayerPrefs.GetInt(ManagerPlayerpref.UnlockGun31) == 1)
                {
                    m_lockimg.SetActive(false);
                    m_txtPrice.text = "Unlock";
                    m_btIteam.interactable = false;
                }
                else{
                    m_lockimg.SetActive(true);
                }
                break;
            case 43:
                if (PlayerPrefs.GetInt(ManagerPlayerpref.UnlockGun43) == 1)
                {

                    m_lockimg.SetActive(false);
                    m_txtPrice.text = "Unlock";
                    m_btIteam.interactable = false;
                }
                else{
                    m_lockimg.SetActive(true);
                }
                break;
        }
    }

    public void UpdateIteam()
    {
        m_lockimg.SetActive(false);
        m_txtPrice.text = "Unlock";
        m_btIteam.interactable = false;
    }

    public void ClickItem(GameObject g)
    {
        UIpopupbuy m_uipopup = g.GetComponent<UIpopupbuy>();
        m_uipopup.goldneed = goldbuy;
        m_uipopup.idgun = gunid;
        m_uipopup.m_item = this;
        // The popup fields are set before activation so its OnEnable already sees the new price.
        g.SetActive(true);
    }

	
}
