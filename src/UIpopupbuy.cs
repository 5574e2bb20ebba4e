/*
 * A confirmation popup for buying a gun with stored gold; UIItemShop.ClickItem fills goldneed,
 * idgun and m_item before enabling it.
 */
using UnityEngine;

using DG.Tweening;
using UnityEngine.UI;
public class UIpopupbuy : MonoBehaviour {
    public int goldneed;
    public int idgun;
    public Text m_txtnogold;
    public Text m_txtgold;
    public Text m_txtgoldshow;
    public UIItemShop m_item;
  
    void OnEnable()
    {
        m_txtgold.text = "Price: " + goldneed.ToString();
        m_txtnogold.text = string.Empty;
    }
    public void BUY()
    {
        int m_value = PlayerPrefs.GetInt(ManagerPlayerpref.Gold);
        if (goldneed <= m_value)
        {

            // For ids other than 31 and 43 no gold is deducted and no unlock flag is stored, but
            // the steps after the switch still run.
            switch (idgun)
            {
                case 31:
                    m_value -= goldneed;
                    PlayerPrefs.SetInt(ManagerPlayerpref.Gold, m_value);
                    PlayerPrefs.SetInt(ManagerPlayerpref.UnlockGun31, 1);
                    break;
                case 43:
                    m_value -= goldneed;
                    PlayerPrefs.SetInt(ManagerPlayerpref.Gold, m_value);
                    PlayerPrefs.SetInt(ManagerPlayerpref.UnlockGun43, 1);
                    break;
            }
            PlayerPrefs.SetInt(ManagerPlayerpref.NumberGunUnlock,2);
            PlayerPrefs.Save();
            m_item.UpdateIteam();
            gameObject.SetActive(false);
            // For example, 500 gold and a price of 300 store and show 200.
            m_txtgoldshow.text = m_value.ToString();
        }
        else
        {
            // With too little gold nothing is stored, and the popup stays open with this message.
            m_txtnogold.text = "Not enough money!";
        }
    }

    public void No(GameObject m_g)
    {
        m_g.SetActive(false);
    }
}
