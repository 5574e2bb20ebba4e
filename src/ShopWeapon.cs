/*
 * Runs an in-game weapon shop: it keeps a gold balance, shows a chosen item's stats, sells guns
 * and up to two bombs, and switches the active weapon type. GetItem finds items in m_listItem by
 * their idweapon string. ChooseWeaponInfo, BuyItem and ChooseItem each branch on the same ids,
 * "31", "43", "47" and "bomb". ChooseWeaponInfo must run before BuyItem, because it stores the
 * chosen id in m_nameItemSelected. Guns that are bought go into m_weaponHave, and ChangerWeapon
 * steps through that list with idgun.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class ShopWeapon : MonoBehaviour
{
	public ShopWeapon.TypeItem m_typeItem;

	public List<ItemShop> m_listItem;

	/// <summary>
	/// Owned weapons in the order they were bought; Awake and ResetWeapon both start it with item
	/// "31", and idgun indexes into it.
	/// </summary>
	public List<ItemShop> m_weaponHave;

	public Text m_txtgold;

	public Text m_txtnumbom;

	public GameObject itemshop;

	public GameObject m_btshootbom;

	public AvailibleWeapon m_availibleWeapon;

	/// <summary>
	/// Gold balance; Awake sets it to 2000, purchases subtract item costs, and CheckGoldControll
	/// moves it on team rounds.
	/// </summary>
	public int m_gold;

	public GameObject m_btshoot;

	public GameObject m_btshootbomb;

	public DemoFppCharaCS m_controll;

	private static ShopWeapon m_instance;

	public bool m_isteam;

	/// <summary>
	/// Id set by ChooseWeaponInfo and read by BuyItem; while it is null, or not one of the four
	/// ids, BuyItem does nothing.
	/// </summary>
	public string m_nameItemSelected;

	public Button m_btbuy;

	public Button m_btshop;

	/// <summary>
	/// Bombs bought; once it reaches 2, the bomb's buy button stays disabled. ResetWeapon sets it
	/// back to 0.
	/// </summary>
	public int m_numBomb;

	public Text m_txtinfoweapon;

	public Text m_txtprice;

	public Text m_txtlimit;

	public Text m_txtdamge;

	public Text m_txtname;

	public Text m_txtbullet;

	public int m_killOneturn;

	public bool m_isDie;

	public Button m_btbomb;

	/// <summary>
	/// Set when the second bomb is bought; while it is true, ChooseWeaponInfo keeps the bomb's buy
	/// button disabled.
	/// </summary>
	public bool m_firstTurn;

	public Texture m_ImageChoosed;

	public Texture m_ImageDefault;

	public List<RawImage> m_listBTWeapon;

	public bool m_sellectedControll;

    /// <summary>
    /// Index of the current gun in m_weaponHave.
    /// </summary>
    public int idgun;

	/// <summary>
	/// Returns the ShopWeapon whose Awake ran last, or null before any has run.
	/// </summary>
	public static ShopWeapon Instance
	{
		get
		{
			return ShopWeapon.m_instance;
		}
	}

	/// <summary>
	/// m_gold is set before CheckAvailibleItem so that the label shows $2000, and the starting gun
	/// "31" must already be present in m_listItem.
	/// </summary>
	private void Awake()
	{
		PlayerPrefs.SetInt(ManagerPlayerpref.NumberGunUnlock, 1);
		this.m_gold = 2000;
		ShopWeapon.m_instance = this;
		this.m_controll = UnityEngine.Object.FindObjectOfType<DemoFppCharaCS>();
		this.CheckAvailibleItem();
		this.m_weaponHave.Add(this.GetItem("31"));
		this.m_btbomb.interactable = false;
	}

	/// <summary>
	/// Fills the detail panel with rich-text lines; for example, an m_cost of 1500 shows " - Price:
	/// &lt;color=red&gt; $1500&lt;/color&gt;". The item must not be null.
	/// </summary>
	public void LoadInfoWeapon(ItemShop item)
	{
		this.m_txtdamge.text = " - Damage: <color=red>" + item.m_damge.ToString() + "</color>";
		this.m_txtlimit.text = " - Limit: <color=red>" + item.limit.ToString() + "</color>";
		this.m_txtinfoweapon.text = item.InfoWeapon;
		this.m_txtname.text = item.m_nameItem;
		this.m_txtprice.text = " - Price: <color=red> $" + item.m_cost.ToString() + "</color>";
		this.m_txtbullet.text = " - Bullets: <color=red>" + item.Bullet.ToString() + "</color>";
	}

	/// <summary>
	/// Only applies in team mode. A death takes 2000 but leaves at least 800, so 1500 becomes 800;
	/// otherwise it adds 2000 capped at 16000, so 15000 becomes 16000.
	/// </summary>
	public void CheckGoldControll()
	{
		if (!this.m_isteam)
		{
			return;
		}
		if (this.m_isDie)
		{
			this.m_gold -= 2000;
			if (this.m_gold < 800)
			{
				this.m_gold = 800;
			}
			this.m_txtgold.text = "$" + this.m_gold.ToString();
		}
		else
		{
			this.m_gold += 2000;
			if (this.m_gold > 16000)
			{
				this.m_gold = 16000;
			}
			this.m_txtgold.text = "$" + this.m_gold.ToString();
		}
	}

	/// <summary>
	/// Only refreshes the gold label, which is why it is called after every change to m_gold.
	/// </summary>
	private void CheckAvailibleItem()
	{
		this.m_txtgold.text = "$" + this.m_gold.ToString();
	}

	/// <summary>
	/// Clears the highlight from every weapon button first, so only the given image shows
	/// m_ImageChoosed.
	/// </summary>
	public void ChangerImageBT(RawImage image)
	{
		this.ResetBTWeapon();
		image.texture = this.m_ImageChoosed;
	}

	/// <summary>
	/// Restores the starting loadout: only gun "31", no bombs, idgun 0, and the unlock count back
	/// to 1.
	/// </summary>
	public void ResetWeapon()
	{
		PlayerPrefs.SetInt(ManagerPlayerpref.NumberGunUnlock, 1);
		this.m_weaponHave.Clear();
		this.m_weaponHave.Add(this.GetItem("31"));
		this.m_numBomb = 0;
        this.idgun = 0;
		this.m_btbomb.interactable = false;
	}

	/// <summary>
	/// Shows the item's stats and enables the buy button only when gold covers its cost; an unknown
	/// id changes nothing.
	/// </summary>
	public void ChooseWeaponInfo(string Type)
	{
		switch (Type)
		{
		case "43":
			this.m_nameItemSelected = "43";
			this.LoadInfoWeapon(this.GetItem("43"));
			if (this.m_gold >= this.GetItem("43").m_cost)
			{
				this.m_btbuy.interactable = true;
			}
			else
			{
				this.m_btbuy.interactable = false;
			}
			break;
		case "31":
			this.m_nameItemSelected = "31";
			this.LoadInfoWeapon(this.GetItem("31"));
			if (this.m_gold >= this.GetItem("31").m_cost)
			{
				this.m_btbuy.interactable = true;
			}
			else
			{
				this.m_btbuy.interactable = false;
			}
			break;
		case "47":
			this.m_nameItemSelected = "47";
			this.LoadInfoWeapon(this.GetItem("47"));
			if (this.m_gold >= this.GetItem("47").m_cost)
			{
				this.m_btbuy.interactable = true;
			}
			else
			{
				this.m_btbuy.interactable = false;
			}
			break;
		case "bomb":
			this.m_nameItemSelected = "bomb";
			this.LoadInfoWeapon(this.GetItem("bomb"));
			// Bombs also need m_firstTurn to be false.
			if (this.m_gold >= this.GetItem("bomb").m_cost && !this.m_firstTurn)
			{
				this.m_btbuy.interactable = true;
			}
			else
			{
				this.m_btbuy.interactable = false;
			}
			// Checked last, so that two bombs disable buying even when gold and m_firstTurn would
			// allow it.
			if (this.m_numBomb >= 2)
			{
				this.m_btbuy.interactable = false;
			}
			break;
		}
	}

	/// <summary>
	/// Rechecks gold at the moment of buying, so a purchase the balance can't cover does nothing.
	/// The "31" branch doesn't add to m_weaponHave, because Awake and ResetWeapon already put it
	/// there.
	/// </summary>
	public void BuyItem()
	{
		string nameItemSelected = this.m_nameItemSelected;
		if (nameItemSelected != null)
		{
			if (!(nameItemSelected == "43"))
			{
				if (!(nameItemSelected == "31"))
				{
					if (!(nameItemSelected == "47"))
					{
						if (nameItemSelected == "bomb")
						{
							if (this.m_gold >= this.GetItem("bomb").m_cost)
							{
								this.m_gold -= this.GetItem("bomb").m_cost;
								Debug.Log("Mua bomb");
								this.m_availibleWeapon.m_havebomb = true;
								this.CheckAvailibleItem();
								// For example, with one bomb already, this makes 2, so the buy
								// button is disabled and m_firstTurn is set.
								this.m_numBomb++;
								if (this.m_numBomb >= 2)
								{
									this.m_btbuy.interactable = false;
									this.m_firstTurn = true;
								}
								this.m_btbomb.interactable = true;
								this.m_txtnumbom.text = this.m_numBomb.ToString();
							}
						}
					}
					else if (this.m_gold >= this.GetItem("47").m_cost)
					{
						this.m_availibleWeapon.m_haveGun47 = true;
						this.m_gold -= this.GetItem("47").m_cost;
						Debug.Log("Mua 47");
						Bs._ObsCamera.pl.GetComponent<PlayerWeapon>().m_TypeWeapon = TypeWeapon.Ak41;
						Bs._ObsCamera.pl.GetComponent<PlayerWeapon>().m_test = true;
						this.CheckAvailibleItem();
						this.m_weaponHave.Add(this.GetItem("47"));
						// A gun purchase raises NumberGunUnlock to 2; Awake and ResetWeapon set it
						// back to 1.
						PlayerPrefs.SetInt(ManagerPlayerpref.NumberGunUnlock, 2);
					}
				}
				else if (this.m_gold >= this.GetItem("31").m_cost)
				{
					this.m_availibleWeapon.m_haveGun31 = true;
					this.m_gold -= this.GetItem("31").m_cost;
					Bs._ObsCamera.pl.GetComponent<PlayerWeapon>().m_TypeWeapon = TypeWeapon.M31;
					Bs._ObsCamera.pl.GetComponent<PlayerWeapon>().m_test = true;
					this.CheckAvailibleItem();
					PlayerPrefs.SetInt(ManagerPlayerpref.NumberGunUnlock, 2);
				}
			}
			else if (this.m_gold >= this.GetItem("43").m_cost)
			{
				this.m_gold -= this.GetItem("43").m_cost;
				Debug.Log("Mua 43");
				Bs._ObsCamera.pl.GetComponent<PlayerWeapon>().m_TypeWeapon = TypeWeapon.M43;
				Bs._ObsCamera.pl.GetComponent<PlayerWeapon>().m_test = true;
				this.m_availibleWeapon.m_haveGun43 = true;
				this.CheckAvailibleItem();
				PlayerPrefs.SetInt(ManagerPlayerpref.NumberGunUnlock, 2);
				this.m_weaponHave.Add(this.GetItem("43"));
			}
		}
	}

	/// <summary>
	/// Equips a weapon by id: the guns show the shoot controls and the bomb shows the bomb control,
	/// and then the matching TypeWeapon is written with m_test set.
	/// </summary>
	public void ChooseItem(string idg)
	{
		switch (idg)
		{
		case "43":
			this.ShowButtonShoot();
			Bs._ObsCamera.pl.GetComponent<PlayerWeapon>().m_TypeWeapon = TypeWeapon.M43;
			Bs._ObsCamera.pl.GetComponent<PlayerWeapon>().m_test = true;
			break;
		case "31":
			this.ShowButtonShoot();
			Debug.Log("Mua 31");
			Bs._ObsCamera.pl.GetComponent<PlayerWeapon>().m_TypeWeapon = TypeWeapon.M31;
			Bs._ObsCamera.pl.GetComponent<PlayerWeapon>().m_test = true;
			break;
		case "47":
			this.ShowButtonShoot();
			Debug.Log("Mua 47");
			Bs._ObsCamera.pl.GetComponent<PlayerWeapon>().m_TypeWeapon = TypeWeapon.Ak41;
			Bs._ObsCamera.pl.GetComponent<PlayerWeapon>().m_test = true;
			break;
		case "bomb":
			this.ShowButtonBomb();
			Bs._ObsCamera.pl.GetComponent<PlayerWeapon>().m_TypeWeapon = TypeWeapon.Boom;
			Bs._ObsCamera.pl.GetComponent<PlayerWeapon>().m_test = true;
			break;
		}
	}

	/// <summary>
	/// Linear search that returns the first match, or null when no item has the id. Callers use the
	/// result directly, so every id they pass must exist in m_listItem.
	/// </summary>
	public ItemShop GetItem(string id)
	{
		foreach (ItemShop item in this.m_listItem)
		{
			if (item.idweapon == id)
			{
				return item;
			}
		}
		return null;
	}

	/// <summary>
	/// Pauses DemoFppGameCS on "FPP-GAME-MAIN", flags the popup as open, shows g and hides the bomb
	/// controls; CloseGameObject undoes the flag and controls.
	/// </summary>
	public void ShowShop(GameObject g)
	{
		this.CheckAvailibleItem();
		GameObject fppGame = GameObject.Find("FPP-GAME-MAIN").gameObject;
		if (fppGame != null)
		{
			fppGame.GetComponent<DemoFppGameCS>().enabled = false;
		}
		Bs._ObsCamera.m_popupshow = true;
		g.SetActive(true);
		this.HidenUI();
	}

	public void ShowWeaponAvailible(GameObject gg)
	{
		this.itemshop.SetActive(false);
		gg.SetActive(true);
	}

	/// <summary>
	/// When Typecontroll is 1, on-screen buttons are used. Otherwise touch zones 0 and 5 are turned
	/// back on as exclusive, shared-touch zones. ShowButtonBomb sets the opposite values.
	/// </summary>
	public void ShowButtonShoot()
	{
		int typeControll = PlayerPrefs.GetInt(ManagerPlayerpref.Typecontroll);
		if (typeControll == 1)
		{
			this.m_btshoot.SetActive(true);
			this.m_btshootbomb.SetActive(false);
		}
		else
		{
			this.m_btshootbomb.SetActive(false);
			this.m_controll.m_touchUI.touchZones[0].disableGui = false;
			this.m_controll.m_touchUI.touchZones[5].disableGui = false;
			this.m_controll.m_touchUI.touchZones[0].nonExclusiveTouches = false;
			this.m_controll.m_touchUI.touchZones[0].acceptSharedTouches = true;
			this.m_controll.m_touchUI.touchZones[5].nonExclusiveTouches = false;
			this.m_controll.m_touchUI.touchZones[5].acceptSharedTouches = true;
		}
	}

	public void ShowButtonBomb()
	{
		int typeControll = PlayerPrefs.GetInt(ManagerPlayerpref.Typecontroll);
		if (typeControll == 1)
		{
			this.m_btshoot.SetActive(false);
			this.m_btshootbomb.SetActive(true);
		}
		else
		{
			this.m_btshootbomb.SetActive(true);
			this.m_controll.m_touchUI.touchZones[0].disableGui = true;
			this.m_controll.m_touchUI.touchZones[5].disableGui = true;
			this.m_controll.m_touchUI.touchZones[0].nonExclusiveTouches = true;
			this.m_controll.m_touchUI.touchZones[0].acceptSharedTouches = false;
			this.m_controll.m_touchUI.touchZones[5].nonExclusiveTouches = true;
			this.m_controll.m_touchUI.touchZones[5].acceptSharedTouches = false;
		}
	}

	public void CloseGameObject(GameObject g)
	{
		g.SetActive(false);
		Bs._ObsCamera.m_popupshow = false;
		this.ShowUI();
	}

	/// <summary>
	/// Cycles to the next owned weapon. For example, with 3 weapons and idgun 2, the index goes to
	/// 3, wraps to 0, and m_weaponHave[0] is equipped. An empty list does nothing.
	/// </summary>
	public void ChangerWeapon()
	{
		if (this.m_weaponHave.Count > 0)
		{
			Debug.Log("changer Gun");
			this.idgun++;
			if (this.idgun >= this.m_weaponHave.Count)
			{
				this.idgun = 0;
			}
			this.ChooseItem(this.m_weaponHave[this.idgun].idweapon);
		}
	}

	/// <summary>
	/// Disables the bomb button and equips the current gun again after a delay.
	/// </summary>
	public void CurrentGun()
	{
		this.m_btbomb.interactable = false;
		base.StartCoroutine(this.Waitchanger());
	}

	private IEnumerator Waitchanger()
	{
		// WaitForSeconds runs on scaled time, so it does not finish while Time.timeScale is 0.
		yield return new WaitForSeconds(1f);
		this.ChooseItem(this.m_weaponHave[this.idgun].idweapon);
	}

	public void HidenUI()
	{
		this.m_btbomb.SetActive(false);
		this.m_btshootbomb.SetActive(false);
	}

	/// <summary>
	/// The bomb-shoot control comes back only if the current weapon type is Boom.
	/// </summary>
	public void ShowUI()
	{
		if (Bs._ObsCamera.pl.GetComponent<PlayerWeapon>().m_TypeWeapon == TypeWeapon.Boom)
		{
			this.m_btshootbomb.SetActive(true);
		}
		this.m_btbomb.SetActive(true);
	}

	private void ResetBTWeapon()
	{
		foreach (RawImage button in this.m_listBTWeapon)
		{
			button.texture = this.m_ImageDefault;
		}
	}

	public enum TypeItem
	{
		gun31,
		gun43,
		gun47,
		Bomb
	}
}
