/*
 * Checks the menu scene. It covers stored defaults, the profile and bot settings, control type,
 * the gun and map shop, the rate prompt, the campaign grid, room creation, the lobby and
 * matchmaking, the leaderboard and analytics. Scenes.Boot starts the game again over the same
 * PlayerPrefs, so many tests write a preference, reboot and check that the menu reads it back.
 * PhotonCloud arranges the server side first, through rooms, joins and its unreachable and full
 * switches.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

public class MenuTests : Scene
{
	/// <summary>
	/// Matches names exactly, so prefab instances are counted under their "(Clone)" names.
	/// </summary>
	static int Count(string name) => Engine.Objects.Count(g => g.name == name);

	[Fact]
	public void FirstLaunchStoresDefaultsThatLaterLaunchesKeep()
	{
		string name = PlayerPrefs.GetString("NamePlayer"), id = PlayerPrefs.GetString("UqueID");
		// The generated name is "Player" followed by one to three digits, and the unique id
		// contains that name.
		Assert.Matches("^Player[0-9]{1,3}$", name);
		Assert.Contains(name, id);
		Assert.Equal((1, 1, 0, 0), (Pref("LevelUnlock"), Pref("Typecontroll"), Pref("Gold"), Pref("Level")));
		PlayerPrefs.SetInt("Gold", 500);
		// A reboot must not overwrite stored values: the gold set to 500, the name and the id all
		// survive it.
		Scenes.Boot();
		Assert.Equal((500, name, id), (Pref("Gold"), PlayerPrefs.GetString("NamePlayer"), PlayerPrefs.GetString("UqueID")));
	}

	[Fact]
	public void ProfileShowsSavedStatsAndLevelBarAndRenames()
	{
		foreach ((string key, int value) in new[] { ("Kill", 7), ("WinPVP", 2), ("WinPVBOT", 4), ("Deaths", 3), ("Level", 1) }) PlayerPrefs.SetInt(key, value);
		PlayerPrefs.SetFloat("ExpCurrent", 175f);
		Scenes.Boot();
		// A stored Level of 1 is displayed as "Level 2". With 175 exp the bar spans 100 to 250.
		Assert.Equal("7 2 4 3 Level 2", string.Join(" ", Txt("m_txtkill"), Txt("m_txtwinpvp"), Txt("m_txtwinpvbot"), Txt("m_txtdeaths"), Txt("m_txtLevel")));
		Slider bar = Find("m_sliderLevel").GetComponent<Slider>();
		Assert.Equal((100f, 250f, 175f), (bar.minValue, bar.maxValue, bar.value));
		Find("m_inputnameplayer").GetComponent<InputField>().text = "Zed";
		Run("UIPlayerInfo.ChangerNamePlayer");
		Assert.Equal(("Zed", "Zed"), (Txt("m_txtnameplayerMenu"), PlayerPrefs.GetString("NamePlayer")));
	}

	[Fact]
	public void BotLevelAndNameAreKept()
	{
		UIBotlevel bots = Live<UIBotlevel>();
		Run("UIBotlevel.ChangeLevelBotHard");
		bots.m_input.text = "Ann";
		Run("UIBotlevel.ChangerValueName");
		// Hard sets the shared bot level to 3. Renaming through the bot panel also changes the
		// saved player name.
		Assert.Equal((3, "Ann", "Ann"), (ManagerCorevalue.Instance.m_levelbot, bots.m_txtname.text, PlayerPrefs.GetString("NamePlayer")));
	}

	[Fact]
	public void ControlTypeIsStoredShownAndFollowedByTheShootButtons()
	{
		Run("IIelectcontrol.Sellected m_imageChoosedtype1");
		// The first control image stores 0, one less than its image number. A reboot must show the
		// same image chosen.
		Assert.Equal(0, Pref("Typecontroll"));
		Scenes.Boot();
		Assert.True(Shown("m_imageChoosedtype1") && !Shown("m_imageChoosedtype2"));
		Run("UICreateRoom.CreateRoomOfline", "ShopWeapon.ShowButtonBomb");
		TouchZone[] zones = Live<DemoFppCharaCS>().m_touchUI.touchZones;
		// With type 0 the bomb shoot button shows, and zone 5 takes non-exclusive touches that are
		// not shared.
		Assert.True(zones[0].disableGui && zones[5].nonExclusiveTouches && !zones[5].acceptSharedTouches && Shown("m_btshootbomb"));
		PlayerPrefs.SetInt("Typecontroll", 1);
		// Changing the preference to 1 makes ShowButtonShoot swap to the plain shoot button, while
		// zone 0 keeps its GUI off.
		Run("ShopWeapon.ShowButtonShoot");
		Assert.True(Shown("m_btshoot") && !Shown("m_btshootbomb") && zones[0].disableGui);
	}

	[Fact]
	public void GunShopSellsALockedGunForGold()
	{
		UIItemShop gun = Find("Gun43").GetComponent<UIItemShop>();
		Assert.Equal(("800", true), (gun.m_txtPrice.text, gun.m_lockimg.activeSelf));
		PlayerPrefs.SetInt("Gold", 1000);
		// Gun43 starts locked at 800. Buying it with 1000 gold leaves 200, saves UnlockGun43 and
		// closes the popup.
		Run("Gun43/UIItemShop.ClickItem Popup");
		Assert.Equal("Price: 800", Txt("m_txtgold"));
		Run("UIpopupbuy.BUY");
		Assert.Equal((200, 1, "Unlock", false, false, "200"), (Pref("Gold"), Pref("UnlockGun43"), gun.m_txtPrice.text, gun.m_btIteam.interactable, gun.m_lockimg.activeSelf, Txt("m_txtgoldshow")));
		Assert.False(Shown("Popup"));
		Scenes.Boot();
		// After a reboot Gun43 still reads Unlock, while Gun31, never bought, shows its price of
		// 300.
		Assert.Equal(("Unlock", "300"), (Find("Gun43").GetComponent<UIItemShop>().m_txtPrice.text, Find("Gun31").GetComponent<UIItemShop>().m_txtPrice.text));
	}

	[Fact]
	public void GunShopRefusesWithoutEnoughGold()
	{
		PlayerPrefs.SetInt("Gold", 100);
		// 100 gold is below Gun31's price of 300, so BUY refuses, takes nothing and leaves the
		// popup open.
		Run("Gun31/UIItemShop.ClickItem Popup", "UIpopupbuy.BUY");
		Assert.Equal(("Not enough money!", 100, 0, true), (Txt("m_txtnogold"), Pref("Gold"), Pref("UnlockGun31"), Shown("Popup")));
		Run("UIpopupbuy.No Popup");
		Assert.False(Shown("Popup"));
	}

	[Fact]
	public void ShopTabsSwitchBetweenMapsAndGuns()
	{
		Run("UISHop.Sellect Map");
		Assert.True(Shown("m_objmap") && !Shown("m_objgun"));
		Run("UISHop.Sellect Guns");
		Assert.True(!Shown("m_objmap") && Shown("m_objgun"));
	}

	[Fact]
	public void RatePromptFollowsAPlayedGameUntilRated()
	{
		// The prompt never appears in the first 15 boots, because no game has been played yet.
		for (int i = 0; i < 15; i++, Scenes.Boot()) Assert.False(Shown("m_panelRate"));
		Run("UICreateRoom.CreateRoomOfline", "TimeSever.Exitgame");
		// The loop allows up to 60 boots, because the prompt need not appear on the first boot
		// after a game.
		for (int i = 0; i < 60 && !Shown("m_panelRate"); i++) Scenes.Boot();
		Assert.True(Shown("m_panelRate"));
		// Choosing later keeps Rate at 0, so the prompt returns. Rating sets it to 1, and the
		// prompt then stays away for 15 boots.
		Run("UIPopupRate.BTLatter");
		Assert.Equal((false, 0), (Shown("m_panelRate"), Pref("Rate")));
		for (int i = 0; i < 60 && !Shown("m_panelRate"); i++) Scenes.Boot();
		Assert.True(Shown("m_panelRate"));
		Run("UIPopupRate.Rate");
		Assert.Equal((false, 1), (Shown("m_panelRate"), Pref("Rate")));
		for (int i = 0; i < 15; i++, Scenes.Boot()) Assert.False(Shown("m_panelRate"));
	}

	[Fact]
	public void PausePanelShowsHidesAndResumes()
	{
		Run("pausepanel.ShowObj Popup");
		Assert.True(Shown("Popup"));
		Run("pausepanel.HideObj Popup");
		Assert.False(Shown("Popup"));
		Time.timeScale = 0f;
		// Resume must set a frozen timeScale back to 1 and also hide the panel.
		Run("pausepanel.ShowObj Popup", "pausepanel.Resume Popup");
		Assert.Equal((1f, false), (Time.timeScale, Shown("Popup")));
	}

	[Fact]
	public void CampaignGridOpensAnUnlockedLevelOfflineAsACustomGame()
	{
		// By default one level is unlocked and four are locked. LevelUnlock 3 changes that to
		// three unlocked and two locked.
		Assert.Equal((1, 4), (Count("m_levelprefabbt(Clone)"), Count("m_levellockprefab(Clone)")));
		PlayerPrefs.SetInt("LevelUnlock", 3);
		Scenes.Boot();
		Assert.Equal((3, 2, "1"), (Count("m_levelprefabbt(Clone)"), Count("m_levellockprefab(Clone)"), Live<UIBtLevel>().m_txtlevel.text));
		Run("UIBtLevel.OnclickShowLevelData 0");
		Assert.True(PhotonNetwork.offlineMode && ManagerCorevalue.Instance.m_iplaycustomgame && Shown("LevelData") && !Shown("Levels"));
		Assert.Equal(0, ManagerCorevalue.Instance.m_levelCurretSellect);
		// A campaign level loads the desert map with every team and bot picker hidden and an empty
		// bot list.
		Run("UICreateRoom.CreateRoomOfline");
		Assert.Equal("MapDesert", Application.loadedLevelName);
		Assert.False(Shown("m_TeamOnline") || Shown("m_Teamoffline") || Shown("m_tempvbot") || Shown("m_btchooseteam"));
		Assert.Empty(Live<TeamSelectGui>().m_listbot);
	}

	[Fact]
	public void CreateRoomSetsPlayersBotsAndMapThenReachesTheMapOnlineAndOffline()
	{
		Run("UICreateRoom.ChangeNUmberPlayer2", "UICreateRoom.Selecetvaluemaxplayer -", "UICreateRoom.CheckPlaywithBot", "UICreateRoom.NextNumberBot", "UICreateRoom.SellectMap 1");
		// These settings give 3 players, 3 bots and the Harbor map. The online room takes them
		// over as mode PVBOT with a maximum of 3 and 3 terrorists.
		Assert.Equal(("3", "3", "Harbor", true), (Txt("m_txtnumberplayer"), Txt("m_txtnumberbot"), Txt("m_txtnameMap"), Shown("m_GroupMaxbot")));
		Assert.True(Shown("Harbor") && !Shown("Desert"));
		Connect();
		Run("UICreateRoom.CreateRoom Online");
		Assert.Equal(("MapHarbor", "PVBOT", "Harbor", 3), (Application.loadedLevelName, PhotonNetwork.room.customProperties["C0"], PhotonNetwork.room.customProperties["C1"], PhotonNetwork.room.maxPlayers));
		Assert.True(Shown("m_tempvbot") && !Shown("m_btchooseteam"));
		Assert.Equal(3, Bs._Game.ReturnTerroist());
		// Offline creation is expected to load the desert map even though Harbor was chosen.
		Run("UIIngame.ExitGame", "UICreateRoom.CreateRoomOfline");
		Assert.True(PhotonNetwork.offlineMode && ManagerCorevalue.Instance.m_isplayOffline && Shown("m_Teamoffline"));
		Assert.Equal("MapDesert", Application.loadedLevelName);
	}

	[Fact]
	public void BotNumberWrapsBothWays()
	{
		// The bot number wraps around: from 4 it goes 5, 6, 1 going up, and back from 1 to 6.
		Run("UICreateRoom.ChangeNUmberBot4", "UICreateRoom.NextNumberBot", "UICreateRoom.NextNumberBot", "UICreateRoom.NextNumberBot");
		Assert.Equal("1", Txt("m_txtnumberbot"));
		Run("UICreateRoom.BackNumberBot");
		Assert.Equal("6", Txt("m_txtnumberbot"));
	}

	[Fact]
	public void LobbyConnectsOnEnableListsRoomsByModeAndJoins()
	{
		PhotonCloud.OpenRoom("Alpha", "PVP", "MapDesert", 4);
		PhotonCloud.OpenRoom("Beta", "PVBOT", "MapHarbor", 6);
		// Showing the panel only starts the connection, and it is up 1.5 seconds later. The list
		// opens on PVP rooms as name, map and players/max.
		Run("pausepanel.ShowObj Online");
		Assert.False(PhotonNetwork.connected);
		Run("wait 1.5");
		Assert.True(PhotonNetwork.connected && Find("Beta") == null);
		Assert.Equal("Alpha - MapDesert - 1/4", Txt("Alpha"));
		Run("UIGroupOnline.PVBOT");
		Assert.True(Find("Alpha") == null && Txt("Beta") == "Beta - MapHarbor - 1/6");
		// Joining Beta loads its map and marks the game as a bot game.
		Run("UIGroupOnline.ButtonCloseSHowRoom Beta");
		Assert.Equal(("Beta", "MapHarbor", true), (PhotonNetwork.room.name, Application.loadedLevelName, ManagerCorevalue.Instance.m_isplayBot));
	}

	[Fact]
	public void LobbyReconnectsAfterAFailedConnectAndQuickPlays()
	{
		Run("PhotonCloud.unreachable true");
		Connect();
		// While the cloud is unreachable, the panel shows the error and a reconnect button.
		// ConnectGame clears the button once the cloud is reachable, and Quicklyplay then joins
		// the only open room.
		Assert.Equal(("Can't connect to server!", true), (Txt("m_txtconnect"), Shown("m_btReconnect")));
		Run("PhotonCloud.unreachable false");
		PhotonCloud.OpenRoom("Alpha", "PVP", "MapDesert", 4);
		Run("UIGroupOnline.ConnectGame", "wait 0.5");
		Assert.False(Shown("m_btReconnect"));
		Run("UIGroupOnline.Quicklyplay");
		Assert.Equal(("Alpha", "MapDesert"), (PhotonNetwork.room.name, Application.loadedLevelName));
	}

	[Fact]
	public void LobbyShowsAFullServerATakenRoomNameAndTheConnectedButtons()
	{
		Run("PhotonCloud.full true");
		Connect();
		// A full server shows m_maxdccu and stays disconnected.
		Assert.True(Shown("m_maxdccu") && !PhotonNetwork.connected);
		Run("PhotonCloud.full false");
		Run("UIGroupOnline.ConnectGame", "wait 0.5");
		PhotonCloud.OpenRoom("Taken", "PVP", "MapDesert", 4);
		Find("m_inputnamroom").GetComponent<InputField>().text = "Taken";
		// Reusing a taken room name makes creation fail and leaves no room.
		Run("UICreateRoom.CreateRoom Online");
		Assert.True(Shown("m_faineCreateRoom") && PhotonNetwork.room == null);
		Run("UIGroupOnline.ShowCOnnected");
		Assert.True(Shown("BtQuickPlay") && Shown("BtRooms") && !Shown("m_imageconnect"));
		Run("UIGroupOnline.ShowDissCOnnected");
		Assert.False(Shown("BtQuickPlay") || Shown("BtRooms"));
	}

	[Fact]
	public void MatchmakingCountsDownThenOpensABotRoom()
	{
		Connect();
		// The countdown starts at 30 and reads 29 after one second. Cancelling freezes it, and
		// after 31 seconds with no rooms a six-player bot room opens with 3 terrorists on one of
		// the known maps.
		Run("UIMatchmaking.Matchmaking", "wait 1");
		Assert.Equal("29", Txt("m_txtTimes"));
		Run("UIMatchmaking.CancelMatchmaking", "wait 2");
		Assert.Equal("29", Txt("m_txtTimes"));
		Run("UIMatchmaking.Matchmaking", "wait 31");
		Assert.Equal(("PVBOT", 6, 3), (PhotonNetwork.room.customProperties["C0"], PhotonNetwork.room.maxPlayers, Bs._Game.ReturnTerroist()));
		Assert.Contains(Application.loadedLevelName, Scenes.Maps.Select(m => m.scene));
	}

	[Fact]
	public void MatchmakingJoinsAnOpenRoom()
	{
		Connect();
		PhotonCloud.OpenRoom("Alpha", "PVP", "MapHarbor", 4);
		// An open room is joined within a quarter second, without waiting for the countdown to run
		// out.
		Run("UIMatchmaking.Matchmaking", "wait 0.25");
		Assert.Equal(("Alpha", "MapHarbor"), (PhotonNetwork.room.name, Application.loadedLevelName));
	}

	[Fact]
	public void YourDataShowsSavedStatsAndTheLeaderboard()
	{
		LeaderboardService.Submit("other", "Ann", 9);
		PlayerPrefs.SetInt("Kill", 5);
		Run("UIYourData.LoadYourData");
		UIYourData data = Live<UIYourData>();
		// Ann's 9 kills rank above the player's 5. Ann is rank 1 in green, and the player is rank
		// 2, which is also saved as myrank.
		Assert.Equal(("5", "2", "2"), (data.m_txtKill.text, data.m_txtrank.text, PlayerPrefs.GetString("myrank")));
		Text[] first = Texts("Rank1"), second = Texts("Rank2");
		Assert.Equal(("Ann", "9", "1", Color.green), (first[0].text, first[1].text, first[2].text, first[0].color));
		Assert.Equal((PlayerPrefs.GetString("NamePlayer"), "5", "2"), (second[0].text, second[1].text, second[2].text));
	}

	[Fact]
	public void AnalyticsStartsWithTheMenu()
	{
		StringWriter output = new StringWriter();
		TextWriter standard = Console.Out;
		// Console output goes to a buffer only for the boot and is restored before the check.
		Console.SetOut(output);
		Scenes.Boot();
		Console.SetOut(standard);
		Assert.Contains("Analytics started", output.ToString());
	}
}
