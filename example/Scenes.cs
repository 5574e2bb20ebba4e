// The scenes, as code: there are no scene files here. Each builder makes its objects inactive, adds
// their components, sets their fields as a scene's inspector would, then activates them in order.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public static class Scenes
{
	/// <summary>
	/// Each pair is a map's shown name and its scene name; Boot registers each scene, and the
	/// menu's lists and the campaign are built from these two.
	/// </summary>
	public static readonly (string name, string scene)[] Maps = { ("Desert", "MapDesert"), ("Harbor", "MapHarbor") };
	static readonly List<GameObject> s_roots = new List<GameObject>();

	/// <summary>A fresh start: the kept object, then the menu.</summary>
	public static void Boot()
	{
		Engine.Reset();
		PhotonCloud.Reset();
		LeaderboardService.Clear();
		Engine.Scenes["Menu"] = Menu;
		foreach (var map in Maps) Engine.Scenes[map.scene] = Map;
		GameObject core = Root("Core");
		core.AddComponent<ManagerCorevalue>();
		// Entry n is the total exp at which level n starts; Game steps the saved Level up while
		// the next entry is reached, so 300 exp from level 0 ends at level 2 (100 and 250 reached,
		// 500 not).
		core.AddComponent<LevelConfig>().m_listdatalevel = new[] { 0, 100, 250, 500, 1000, 2000, 4000, 8000, 16000, 32000 }
			.Select(e => new LevelConfig.DataLevel { m_expNeed = e }).ToList();
		core.AddComponent<ServerOptions>();
		// i % 2 alternates the maps: i = 1, 3, 5 give Maps[1] and i = 2, 4 give Maps[0], so the
		// five levels go Harbor, Desert, Harbor, Desert, Harbor.
		core.AddComponent<DataLevelPlayConfig>().m_listdatalevel = Enumerable.Range(1, 5)
			.Select(i => new DataMapLevel { m_nameMap = Maps[i % 2].name, m_nameScene = Maps[i % 2].scene }).ToList();
		// Core is turned on before the menu loads, so its components' Awake has set their Instance
		// fields before any menu object reads them.
		Activate();
		Application.LoadLevel("Menu");
		Engine.Frame(Host.Step);
	}

	static void Menu()
	{
		Child(Root("ImageLoading"), "Loading", false);
		Add<ManagerPlayerpref>(Root("Prefs"));
		Add<SoundManager>(Root("Sound"));
		Add<UIPlayerInfo>(Root("PlayerInfo"));
		Add<UIBotlevel>(Root("BotLevel"));
		Add<IIelectcontrol>(Root("Control"));
		Add<UISHop>(Root("ShopTabs"));
		// Popup is made hidden and stays out of s_roots; each item is stored in m_item as it is
		// made, so the popup ends holding the last one, Gun43, and Fill(popup) afterwards leaves
		// that field alone.
		UIpopupbuy popup = Root("Popup", false).AddComponent<UIpopupbuy>();
		foreach ((int id, int price) in new[] { (31, 300), (43, 800) })
		{
			UIItemShop item = Root("Gun" + id).AddComponent<UIItemShop>();
			item.gunid = id;
			item.goldbuy = price;
			item.m_namegun = "M" + id;
			popup.m_item = item;
			Fill(item);
		}
		Fill(popup);
		Add<UIPopupRate>(Root("Rate")).m_strRate = "https://example.com/rate";
		Add<pausepanel>(Root("Pause"));
		UIManagerDataLevel levels = Root("Levels").AddComponent<UIManagerDataLevel>();
		levels.m_leveldata = Root("LevelData", false);
		Fill(levels);
		// m_levelprefabbt exists only once Fill(levels) has made it as a hidden child, so this
		// line must come after that call.
		Fill(levels.m_levelprefabbt.AddComponent<UIBtLevel>());
		UICreateRoom create = Root("CreateRoom").AddComponent<UICreateRoom>();
		create.m_listmapifo = Maps.Select(m => new MapInfo { m_nameMap = m.name, m_nameScene = m.scene, m_timeround = 300f, m_avatar = Child(create.gameObject, m.name, false) }).ToList();
		create.m_mapcurr = create.m_listmapifo[0];
		Fill(create);
		GameObject online = Root("Online", false);
		online.AddComponent<ChooseServer>();
		UIGroupOnline group = Add<UIGroupOnline>(online);
		group.m_listbt.AddRange(new[] { Child(online, "BtQuickPlay", false), Child(online, "BtRooms", false) });
		// Named finds the hidden child Fill made for a field of that name and shows it, so the
		// connecting image is up as soon as Online is.
		Named(online, "m_imageconnect").SetActive(true);
		GameObject row = online.GetComponentInChildren<APIConnect>().m_rowprefab;
		row.AddComponent<Text>();
		row.AddComponent<Button>();
		UIMatchmaking matchmaking = Child(online, "Matchmaking", true).AddComponent<UIMatchmaking>();
		matchmaking.m_listmap.AddRange(Maps.Select(m => new UIMatchmaking.MapInfoMatchmaking { m_nameMap = m.name, m_nameScene = m.scene }));
		Fill(matchmaking);
		APILeaderBoard board = Root("Leaderboard").AddComponent<APILeaderBoard>();
		board.m_yourdata = Add<UIYourData>(Root("YourData"));
		board.m_listrank = Enumerable.Range(1, 5).Select(i => Add<UIPlayerRank>(Child(board.gameObject, "Rank" + i, true))).ToList();
		Root("Analytics").AddComponent<UnityAnalytic>();
		Activate();
	}

	static void Map()
	{
		Add<Game>(Root("Game"));
		GameObject camera = Root("Camera");
		camera.AddComponent<AudioSource>();
		camera.AddComponent<ObsCamera>();
		TeamSelectGui team = Root("TeamSelect").AddComponent<TeamSelectGui>();
		team.m_listskinTerrorist = Skins(team, "Terrorist");
		team.m_listskinCounterTerrorist = Skins(team, "Swat");
		DemoFppCharaCS chara = Root("Character").AddComponent<DemoFppCharaCS>();
		chara.m_touchUI = chara.gameObject.AddComponent<TouchController>();
		chara.m_touchUI.touchZones = Enumerable.Range(0, 6).Select(i => new TouchZone()).ToArray();
		Root("FPP-GAME-MAIN").AddComponent<DemoFppGameCS>();
		UIIngame ui = Add<UIIngame>(Root("HUD"));
		// Fill made the scoreboard as a shown child; it is hidden here until the score is asked
		// for, and its row prefab gets a filled UIPlayerscore.
		ui.m_boadscore.gameObject.SetActive(false);
		Fill(ui.m_boadscore.m_playerscoreprefab.AddComponent<UIPlayerscore>());
		// Fill made these GameObject fields as hidden children, so they are turned on here for the
		// match to open with them shown.
		foreach (GameObject shown in new[] { ui.m_btNextteam1, ui.m_btNextteam2, ui.m_groupAll, ui.m_groupsellectTeam, ui.m_btExit, ui.m_boadscore.m_btShowScore }) shown.SetActive(true);
		ui.m_listimageTeamswat = Enumerable.Range(1, 5).Select(i => Child(ui.gameObject, "Swat" + i, false)).ToList();
		ui.m_listimageTeamTerroist = Enumerable.Range(1, 5).Select(i => Child(ui.gameObject, "Terrorist" + i, false)).ToList();
		ShopWeapon shop = Root("Shop").AddComponent<ShopWeapon>();
		shop.m_controll = chara;
		// One button per shop item, in the same order as m_listItem's ids.
		shop.m_listBTWeapon = new[] { "31", "43", "47", "bomb" }.Select(id => Child(shop.gameObject, "Bt" + id, true).AddComponent<RawImage>()).ToList();
		shop.m_listItem = new List<ItemShop>
		{
			new ItemShop { idweapon = "31", m_nameItem = "M31", InfoWeapon = "Pistol", m_cost = 200, m_damge = 20, limit = 1, Bullet = 12 },
			new ItemShop { idweapon = "43", m_nameItem = "M43", InfoWeapon = "Rifle", m_cost = 1500, m_damge = 35, limit = 1, Bullet = 30 },
			new ItemShop { idweapon = "47", m_nameItem = "AK41", InfoWeapon = "Assault rifle", m_cost = 2700, m_damge = 40, limit = 1, Bullet = 30 },
			new ItemShop { idweapon = "bomb", m_nameItem = "Grenade", InfoWeapon = "Thrown, explodes", m_cost = 300, m_damge = 100, limit = 2, Bullet = 1 },
		};
		Fill(shop);
		TimeSever timer = Root("Timer").AddComponent<TimeSever>();
		timer.m_panelGameOver = ui.m_boadscore.gameObject;
		Fill(timer);
		Add<UIRoomData>(Root("RoomData"));
		Add<MYWeapon>(Root("MyWeapon"));
		Add<EventBomb>(Root("Grenade")).m_bomb.AddComponent<Rigidbody>();
		Root("HandThrow").AddComponent<WeaponBoom>();
		Add<UIdatabot>(Root("BotCard"));
		Add<Destructible>(Root("Crate")).destroyedVersion.AddComponent<DsstroyEffect>();
		Add<pausepanel>(Root("Pause"));
		Add<SoundManager>(Root("Sound"));
		Root("FindCam").AddComponent<FindCam>();
		Activate();
	}

	static List<GameObject> Skins(Component owner, string side) => Enumerable.Range(0, 2).Select(i =>
	{
		GameObject skin = Child(owner.gameObject, side + i, false);
		Fill(skin.AddComponent<Player>());
		skin.AddComponent<PlayerWeapon>();
		return skin;
	}).ToList();

	/// <summary>
	/// Every root starts inactive whatever active says, so components added next do not wake before
	/// the builder sets their fields; active only decides whether Activate turns it on.
	/// </summary>
	static GameObject Root(string name, bool active = true)
	{
		GameObject g = new GameObject(name);
		g.SetActive(false);
		if (active) s_roots.Add(g);
		return g;
	}

	static void Activate()
	{
		foreach (GameObject g in s_roots) g.SetActive(true);
		// Emptied so the next scene's Activate turns on only its own roots.
		s_roots.Clear();
	}

	static GameObject Child(GameObject parent, string name, bool active)
	{
		GameObject g = new GameObject(name);
		g.SetActive(active);
		g.transform.parent = parent.transform;
		return g;
	}

	/// <summary>
	/// Depth-first, each object before its children, returning the first match, or null when
	/// nothing in the tree has that name.
	/// </summary>
	static GameObject Named(GameObject root, string name) => root.name == name ? root
		: Enumerable.Range(0, root.transform.childCount).Select(i => Named(root.transform.GetChild(i).gameObject, name)).FirstOrDefault(g => g != null);

	static T Add<T>(GameObject g) where T : Component
	{
		T c = g.AddComponent<T>();
		Fill(c);
		return c;
	}

	/// <summary>
	/// The inspector's part: each unset serialized field gets what a scene would hold. A GameObject
	/// field gets its own hidden child, a component field a shown child with that component (filled
	/// in turn), an asset field a blank asset, all named after the field; lists, arrays and
	/// serializable classes start empty, as Unity's serializer makes them.
	/// </summary>
	static void Fill(Component c)
	{
#pragma warning disable SYSLIB0050 // Unity's serializer follows these flags.
		// Walks from the component's own class up through its bases while they have no namespace,
		// stopping at Unity's, and takes each level's own fields so none is visited twice.
		for (Type t = c.GetType(); t.Namespace == null; t = t.BaseType)
			foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
			{
				// Only serialized fields still null are set: value types are never null and keep
				// their values, and fields a builder set beforehand are kept.
				if (!(f.IsPublic || f.IsDefined(typeof(SerializeField))) || f.IsNotSerialized || f.GetValue(c) != null) continue;
				Type type = f.FieldType;
				object value = null;
				// Transform is tested before Component because the child's own transform is used
				// rather than an added one.
				if (type == typeof(GameObject)) value = Child(c.gameObject, f.Name, false);
				else if (type == typeof(Transform)) value = Child(c.gameObject, f.Name, true).transform;
				else if (typeof(Component).IsAssignableFrom(type)) Fill((Component)(value = Child(c.gameObject, f.Name, true).AddComponent(type)));
				else if (type.IsArray) value = Array.CreateInstance(type.GetElementType(), 0);
				else if (typeof(Object).IsAssignableFrom(type) || type.Attributes.HasFlag(TypeAttributes.Serializable) && type.IsClass && type != typeof(string))
				{
					value = Activator.CreateInstance(type);
					if (value is Object asset) asset.name = f.Name;
				}
				// Strings and any other type leave value null, so those fields stay null.
				if (value != null) f.SetValue(c, value);
			}
#pragma warning restore SYSLIB0050
	}
}
