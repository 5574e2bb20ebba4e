/*
 * Drives the in-match scene from start to finish. Each test boots the game through the Scene base
 * and steers it with text commands passed to Run: class-method calls, "wait" to let time pass, and
 * "kills" to credit a named player. It then checks the resulting UI, PlayerPrefs and room state.
 * Most tests begin with OfflineMatch or OnlineRoom. Team and Weapon are read again on each access,
 * so they describe whichever player is spawned at that moment.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

public class MatchTests : Scene
{
	/// <summary>
	/// Throughout these tests counter-terrorists are PunTeams red and terrorists are blue.
	/// </summary>
	static PunTeams.Team Team => PhotonNetwork.player.GetTeam();
	/// <summary>
	/// This is evaluated on every read, so after a respawn or a weapon switch it reports the weapon
	/// of the current player.
	/// </summary>
	static TypeWeapon Weapon => Bs._ObsCamera.pl.GetComponent<PlayerWeapon>().m_TypeWeapon;

	/// <summary>An offline match against bots, the player spawned as a counter-terrorist.</summary>
	static void OfflineMatch() => Run("UICreateRoom.CreateRoomOfline", "UIIngame.SellectPlayerTeamCounterTerrorist 0");

	/// <summary>
	/// Connect has to come first: it opens the online panel and waits for the connection, and only
	/// after that can an online room be created.
	/// </summary>
	static void OnlineRoom()
	{
		Connect();
		Run("UICreateRoom.CreateRoom Online");
	}

	[Fact]
	public void MatchSetUpFollowsTheMode()
	{
		Run("UICreateRoom.CreateRoomOfline");
		Assert.True(Shown("m_Teamoffline") && !Shown("m_TeamOnline") && Shown("m_btchooseteam"));
		// A new offline room is expected to have one bot per side and to put the player on red. It
		// also raises the Played counter to 1.
		Assert.Equal(("1", "1", PunTeams.Team.red, 1), (Txt("m_txtnumberteam1Bot"), Txt("m_txtnumberteam2Bot"), Team, Pref("Played")));
		// The test leaves to the menu so that the online half starts from a fresh room.
		Run("UIIngame.ExitGame");
		OnlineRoom();
		Assert.True(Shown("m_TeamOnline") && !Shown("m_Teamoffline") && Shown("m_btchooseteam"));
		Assert.Equal("PVP", PhotonNetwork.room.customProperties["C0"]);
	}

	[Fact]
	public void FirstMatchShowsItsTipsOnce()
	{
		Run("UICreateRoom.CreateRoomOfline", "UIIngame.ChooseTeamTerrorist");
		Assert.True(Shown("m_tip2"));
		Run("UIIngame.SellectPlayerTeamTerrorist 0");
		Assert.True(!Shown("m_tip2") && Shown("m_tip3Terrorist") && !Shown("m_tip3CounterTerrorist"));
		// Choosing a side in the first match stores Help = 1. That stored value is why tip 2 stays
		// hidden when the second match reaches the same step.
		Assert.Equal(1, Pref("Help"));
		Run("UIIngame.ExitGame", "UICreateRoom.CreateRoomOfline", "UIIngame.ChooseTeamTerrorist");
		Assert.False(Shown("m_tip2"));
	}

	[Fact]
	public void ChosenSideAndSkinSpawnThePlayerThatTheCameraFollows()
	{
		Run("UICreateRoom.CreateRoomOfline", "UIIngame.ChooseTeamTerrorist", "UIIngame.SellectPlayerTeamTerrorist 1");
		Player first = Bs._ObsCamera.pl;
		Assert.Equal(("Terrorist1(Clone)", PunTeams.Team.blue, false), (first.name, Team, Shown("m_groupAll")));
		// The player is moved by hand, and a quarter second later the camera must sit exactly at
		// the player's position.
		first.transform.position = new Vector3(1f, 0f, 2f);
		Run("wait 0.25");
		Assert.Equal(first.transform.position, Bs._ObsCamera.transform.position);
		Run("UIIngame.SellectPlayerTeamCounterTerrorist 0");
		// Changing side destroys the old player. Unity's overloaded == then reports it as null,
		// and a Swat skin spawns on red.
		Assert.True(first == null && Bs._ObsCamera.pl.name == "Swat0(Clone)" && Team == PunTeams.Team.red);
		Run("UIIngame.ChooseSkinnPlaywithbot 1");
		// A skin change replaces the player rather than adding one, so exactly one Player remains.
		Assert.Equal(("Swat1(Clone)", 1), (Bs._ObsCamera.pl.name, Object.FindObjectsOfType<Player>().Length));
		Run("UIIngame.Back");
		Assert.True(Shown("m_groupsellectTeam") && !Shown("m_groupTerorists"));
		Run("UIIngame.BtChooseteam");
		// Opening the team chooser disables input and flags a popup. The second BtChooseteam
		// reverses both.
		Assert.True(Shown("m_ChooseteamOffline") && !Live<DemoFppGameCS>().enabled && Bs._ObsCamera.m_popupshow);
		Run("UIIngame.BtChooseteam", "UIIngame.ChangeTitleChoosCharracto m_txtstutus");
		Assert.True(!Shown("m_ChooseteamOffline") && Live<DemoFppGameCS>().enabled && Txt("m_txtstutus") == "Choose Character");
	}

	[Fact]
	public void AutoAssignJoinsTheSmallerSideAndTerroristsOnATie()
	{
		OnlineRoom();
		// Both sides are empty, 0 against 0, so the tie sends the player to the terrorists (blue).
		Run("UIIngame.ButtonAutoAssignTeam");
		Assert.Equal(PunTeams.Team.blue, Team);
		PhotonCloud.Join("Bob").SetTeam(PunTeams.Team.blue);
		// Bob on blue makes the count 1 against 0, so the smaller side, red, is picked.
		Run("UIIngame.ButtonAutoAssignTeam");
		Assert.Equal(PunTeams.Team.red, Team);
	}

	[Fact]
	public void OfflineBotsRangeFromOneToFiveASide()
	{
		Run("UIBotlevel.ChangeLevelBotHard", "UICreateRoom.CreateRoomOfline");
		// The hard level gives every bot m_level 3. Four adds on top of the starting bot bring
		// side 1 to five, and there the next button hides.
		for (int i = 0; i < 4; i++) Run("UIIngame.AddBotOffline 1");
		TeamSelectGui team = Live<TeamSelectGui>();
		Assert.Equal(("5", false, 5), (Txt("m_txtnumberteam1Bot"), Shown("m_btNextteam1"), team.m_listbot.Count(b => b.m_idteam == 1)));
		Assert.All(team.m_listbot, b => Assert.Equal(3, b.m_level));
		Run("UIIngame.ShowNumberPeople");
		Assert.Equal(("5", "1"), (Txt("m_txtnumberTerrorist"), Txt("m_txtnumberCounterTerrorist")));
		// One removal from five makes both arrows usable again.
		Run("UIIngame.Removebot 1");
		Assert.True(Shown("m_btNextteam1") && Shown("m_btbackteam1"));
		// Three more removals reach the floor of one bot, and at that floor the back button hides.
		for (int i = 0; i < 3; i++) Run("UIIngame.Removebot 1");
		Assert.Equal(("1", false, 1), (Txt("m_txtnumberteam1Bot"), Shown("m_btbackteam1"), team.m_listbot.Count(b => b.m_idteam == 1)));
		// Side 2 starts at one bot, so an add followed by a remove returns it to one with the back
		// button still hidden.
		Run("UIIngame.AddBotOffline 2", "UIIngame.Removebot 2");
		Assert.Equal(("1", false), (Txt("m_txtnumberteam2Bot"), Shown("m_btbackteam2")));
	}

	[Fact]
	public void ScoreboardListsPlayersAndBotsWithTheOwnRowYellow()
	{
		string me = PlayerPrefs.GetString("NamePlayer");
		OfflineMatch();
		// The player gets two kills before the board opens. Rows are expected in the order player,
		// Bot 1, Bot 2, with only the player's own name in yellow.
		Run($"kills {me} 2 0", "UIIngame.SHowScore m_boadscore");
		Text[] names = Object.FindObjectsOfType<UIPlayerscore>().Select(r => r.GetComponentInChildren<Text>()).ToArray();
		Assert.Equal(new[] { me, "Bot 1", "Bot 2" }, names.Select(t => t.text));
		Assert.Equal(me, Txt("m_txtnameplayer"));
		Assert.Equal(new[] { true, false, false }, names.Select(t => t.color.Equals(Color.yellow)));
		Assert.Equal(2, Bs._Game.KilledPlayer());
		// An open scoreboard disables input and counts as a popup. Hidenscore must undo both.
		Assert.True(Bs._ObsCamera.m_popupshow && !Live<DemoFppGameCS>().enabled && Shown("m_btShowScore"));
		Run("UIIngame.Hidenscore m_boadscore");
		Assert.True(!Shown("m_boadscore") && !Bs._ObsCamera.m_popupshow && Live<DemoFppGameCS>().enabled);
		// Opening the board again must rebuild the three rows, not add them to the rows shown
		// before.
		Run("UIIngame.SHowScore m_boadscore");
		Assert.Equal(3, Object.FindObjectsOfType<UIPlayerscore>().Length);
	}

	[Fact]
	public void HeadCountsFollowTeamsAndRoomProperties()
	{
		OnlineRoom();
		// The player and Bob are on red and Cy is on blue. That gives 1 terrorist and 2
		// counter-terrorists, and the labels switch between "Player" and "Players".
		Run("UIIngame.ChooseTeamCounterTerrorist");
		PhotonCloud.Join("Bob").SetTeam(PunTeams.Team.red);
		PhotonCloud.Join("Cy").SetTeam(PunTeams.Team.blue);
		Run("UIIngame.ShowNumberPeople");
		Assert.Equal(("1", "2", "2 Players", "1 Player"), (Txt("m_txtnumberTerrorist"), Txt("m_txtnumberCounterTerrorist"), Txt("m_numberTeamSwat"), Txt("m_txtNumberTeamTErrorist")));
		// One call for side 1 and two calls for side 2 leave the room properties at "1" and "2".
		Run("UIIngame.AddRoomPropertyNumberPeople 1", "UIIngame.AddRoomPropertyNumberPeople 2", "UIIngame.AddRoomPropertyNumberPeople 2");
		Assert.Equal(("1", "2"), (PhotonNetwork.room.customProperties["CountSWAT"], PhotonNetwork.room.customProperties["CountTerrost"]));
		Run("UIIngame.ShowPlayerCurrentTeamSwat 3", "UIIngame.ShowPlayerCurrentTeamTerroist 1");
		// The argument sets how many team icons are active: 3 swat icons and 1 terrorist icon.
		Assert.Equal((3, 1), (UIIngame.Instance.m_listimageTeamswat.Count(g => g.activeSelf), UIIngame.Instance.m_listimageTeamTerroist.Count(g => g.activeSelf)));
		Run("UIIngame.Showplayerplayeoffline 4 2");
		Assert.Equal(("4", "2"), (Txt("m_txtnumberTerrorist"), Txt("m_txtnumberCounterTerrorist")));
	}

	[Fact]
	public void HudShowsLifeArmorGunHeadshotAimChatCameraSoundAndScores()
	{
		OfflineMatch();
		UIIngame ui = UIIngame.Instance;
		// A value of 21 keeps the life text white, while 20 turns it red. The -5 that follows
		// leaves the display at 20.
		Run("UIIngame.ChangervaluerLife 21");
		Assert.Equal(Color.white, ui.m_txtlife.color);
		Run("UIIngame.ChangervaluerLife 20", "UIIngame.ChangervaluerLife -5", "UIIngame.ChangervaluerArmor 50", "UIIngame.ChangerAvartatGun 47");
		Assert.Equal(("20", Color.red, "50"), (ui.m_txtlife.text, ui.m_txtlife.color, ui.m_txtArmor.text));
		Assert.True(Shown("m_avatargun47") && !Shown("m_avatargun31"));
		// The headshot image is still up after one second and gone half a second later, so it
		// lasts between 1 and 1.5 seconds.
		Run("UIIngame.ShowHeadShoot", "wait 1");
		Assert.True(Shown("m_imageheadshoot"));
		Run("wait 0.5");
		Assert.False(Shown("m_imageheadshoot"));
		// Changervalueaim copies the slider's value into the shared aim speed.
		ui.m_valueaim.value = 0.4f;
		Run("UIIngame.Changervalueaim", "UIIngame.SHowChat m_imageRip");
		Assert.Equal((0.4f, true), (ManagerCorevalue.Instance.m_speedaim, Shown("m_imageRip")));
		// The second SHowChat hides the chat again. ChangeCameraMode places the camera 2 units
		// above and 3 units behind the player.
		Run("UIIngame.SHowChat m_imageRip", "UIIngame.ChangeCameraMode");
		Assert.False(Shown("m_imageRip"));
		Assert.Equal(Bs._ObsCamera.pl.transform.position + new Vector3(0f, 2f, -3f), Bs._ObsCamera.transform.position);
		Run("UIIngame.PlaySoundCLick");
		Assert.Equal(SoundManager.Instance.m_btClick, SoundManager.Instance.m_audisource.played.Last());
		// The player is a counter-terrorist, so their 3 kills go to team 2 (CTScore 3). Bot 1's 2
		// kills go to the terrorists (TScore 2).
		Run($"kills {PhotonNetwork.playerName} 3 0", "kills Bot 1 2 0");
		Assert.Equal(("2", "3", 2, 3), (ui.m_txtscoreteam1.text, ui.m_txtscoreteam2.text, ui.TScore, ui.CTScore));
	}

	[Fact]
	public void PlayersJoiningAndLeavingAreAnnounced()
	{
		OnlineRoom();
		PhotonCloud.Join("Bob");
		Assert.Equal("Welcom Player Bob Connected game", Txt("m_txtstutus"));
		PhotonCloud.Leave("Bob");
		// Once Bob leaves, only the local player is left, so playerCount drops back to 1.
		Assert.Equal(("WTF! Player Bob Disconnected game", 1), (Txt("m_txtstutus"), PhotonNetwork.room.playerCount));
	}

	[Fact]
	public void PauseAndExitShowTheEarningsAndSaveTheTotals()
	{
		OfflineMatch();
		int ads = GoogleAdsExample.Instance.m_requested;
		// Pause freezes time by setting timeScale to 0. adsShow is expected to raise the ad
		// request count by two.
		Run("UIIngame.Pause");
		Assert.Equal(0f, Time.timeScale);
		Run("UIIngame.adsShow");
		Assert.Equal(ads + 2, GoogleAdsExample.Instance.m_requested);
		Run($"kills {PhotonNetwork.playerName} 3 0");
		Run("UIIngame.SHowScore m_boadscore", "UIIngame.Hidenscore m_boadscore", "UIIngame.ShowPanelexit");
		// Three kills show "+ 300 Gold", which fits 100 per kill like the one-kill online win
		// further down. The exit panel also shows "+25EXP".
		Assert.Equal(("+ 300 Gold", "+25EXP", true), (Txt("m_txtGoldEarn"), Txt("m_txtexpEarn"), Shown("m_PanelExit")));
		Run("UIIngame.ButoonNoExit");
		// Declining the exit restores timeScale 1 and clears the popup flag.
		Assert.Equal((1f, false), (Time.timeScale, Bs._ObsCamera.m_popupshow));
		Run("UIIngame.ExitGame");
		// Exiting saves the kill total of 3, leaves offline mode and loads the menu.
		Assert.Equal((3, "Menu", false), (Pref("Kill"), Application.loadedLevelName, PhotonNetwork.offlineMode));
	}

	[Fact]
	public void TimerCountsDownWarnsThenEndsTheMatchAndSavesTheResults()
	{
		OfflineMatch();
		Run($"kills {PhotonNetwork.playerName} 3 0");
		TimeSever timer = Live<TimeSever>();
		// The match lasts five minutes, and after the first update the clock reads 4:59.
		Assert.Equal("e 4:59", timer.m_txtTimeGame.text);
		// After another 288.25 seconds the clock shows 0:11, still white. Half a second later it
		// reaches 0:10, turns red and plays the countdown sound exactly once.
		Run("wait 288.25");
		Assert.Equal(("e 0:11", Color.white), (timer.m_txtTimeGame.text, timer.m_txtTimeGame.color));
		Run("wait 0.5");
		Assert.Equal(("e 0:10", Color.red), (timer.m_txtTimeGame.text, timer.m_txtTimeGame.color));
		Assert.Equal(SoundManager.Instance.m_soundcountime, SoundManager.Instance.m_audisource.played.Single());
		// Eleven more seconds run past 300. With 3 kills against none, the counter-terrorists win,
		// the end board replaces the normal buttons and time freezes.
		Run("wait 11");
		Assert.True(Shown("m_boadscore") && Shown("m_imageSpawWin") && !Shown("m_ImageTerrorsitwin") && Shown("m_PanelExitEndGame") && !Shown("m_btExit") && !Shown("m_btchooseteam"));
		Assert.Equal(("+ 300 Gold", "+25EXP", 0f), (Txt("m_txtGoldEarnEndGame"), Txt("m_txtexpEarnEndGame"), Time.timeScale));
		Assert.Equal(Bs._Game.ctwin, Bs._ObsCamera.audio.played.Single());
		// A bot-match win adds one to WinPVBOT and pays 300 gold and 25 exp. That is not enough
		// for a level, so Level stays 0.
		Assert.Equal((1, 0, 300, 25f, 0), (Pref("WinPVBOT"), Pref("WinPVP"), Pref("Gold"), PlayerPrefs.GetFloat("ExpCurrent"), Pref("Level")));
		Assert.Equal((false, "CLose"), (PhotonNetwork.room.open, PhotonNetwork.room.customProperties["CloseRoom"]));
		Run("TimeSever.Exitgame");
		// Exitgame restores timeScale 1, and gold stays at 300, so the reward is not paid a second
		// time on exit.
		Assert.Equal(("Menu", 1f, 300), (Application.loadedLevelName, Time.timeScale, Pref("Gold")));
	}

	[Fact]
	public void ResultsGiveATieNothingLevelUpAcrossThresholdsAndCountPeopleWins()
	{
		// The player starts at 240 exp. A tie with no kills adds 10 to reach 250, which takes
		// Level to 2 and shows the new-level text, but pays no win and no gold.
		PlayerPrefs.SetFloat("ExpCurrent", 240f);
		OfflineMatch();
		Run("wait 301");
		Assert.True(Shown("m_imageNowin") && Shown("m_txtnewlv"));
		Assert.Equal((0, 0, 2, 250f), (Pref("WinPVBOT"), Pref("Gold"), Pref("Level"), PlayerPrefs.GetFloat("ExpCurrent")));
		Run("TimeSever.Exitgame");
		OnlineRoom();
		Run("UIIngame.ChooseTeamTerrorist");
		// One kill on the terrorist side wins online: WinPVP becomes 1 and gold goes from 0 to
		// 100. Level stays at 2 and no new-level text appears.
		Run($"kills {PhotonNetwork.playerName} 1 0");
		Run("wait 301");
		Assert.True(Shown("m_ImageTerrorsitwin") && !Shown("m_txtnewlv"));
		Assert.Equal((1, 0, 2, 100), (Pref("WinPVP"), Pref("WinPVBOT"), Pref("Level"), Pref("Gold")));
	}

	[Fact]
	public void WinningTheHighestCampaignLevelUnlocksTheNextOnlyOnce()
	{
		// Level 0 is won twice. The first win unlocks level 2, and the replay must not push
		// LevelUnlock beyond 2.
		for (int round = 0; round < 2; round++)
		{
			Run("UIBtLevel.OnclickShowLevelData 0", "UICreateRoom.CreateRoomOfline", "UIIngame.ChooseSkinnPlaywithbot 0");
			Run($"kills {PhotonNetwork.playerName} 1 0");
			Run("wait 301", "TimeSever.Exitgame");
			Assert.Equal(2, Pref("LevelUnlock"));
		}
		Assert.Equal(2, Object.FindObjectsOfType<UIBtLevel>().Length);
	}

	[Fact]
	public void InMatchShopSellsGunsWithinTheGold()
	{
		OfflineMatch();
		ShopWeapon shop = ShopWeapon.Instance;
		Run("ShopWeapon.ChooseWeaponInfo 47", "ShopWeapon.BuyItem");
		// Gun 47 costs $2700 against the $2000 the player starts with, so buying is disabled and
		// the gold stays unchanged.
		Assert.Equal((false, "$2000", " - Price: <color=red> $2700</color>"), (shop.m_btbuy.interactable, shop.m_txtgold.text, shop.m_txtprice.text));
		Run("ShopWeapon.ChooseWeaponInfo 43");
		Assert.Equal((true, "M43"), (shop.m_btbuy.interactable, shop.m_txtname.text));
		// M43 is affordable. Buying it leaves $500, so it cost $1500; after the quarter-second
		// wait it is equipped, shown and marked as owned.
		Run("ShopWeapon.BuyItem", "wait 0.25");
		Assert.Equal(("$500", TypeWeapon.M43, true, true), (shop.m_txtgold.text, Weapon, Shown("m_avatargun43"), shop.m_availibleWeapon.m_haveGun43));
		// Two switches end on the default M31, with its icon shown and the M43 icon hidden.
		Run("ShopWeapon.ChangerWeapon", "ShopWeapon.ChangerWeapon", "wait 0.25");
		Assert.True(Weapon == TypeWeapon.M31 && Shown("m_avatargun31") && !Shown("m_avatargun43"));
		Run("ShopWeapon.ChangerImageBT Bt43");
		Assert.Equal(new[] { "m_ImageDefault", "m_ImageChoosed", "m_ImageDefault", "m_ImageDefault" }, shop.m_listBTWeapon.Select(b => b.texture.name));
		Run("ShopWeapon.ShowShop itemshop");
		// Opening the shop hides the grenade button, disables input and flags a popup. Closing the
		// shop reverses all of this.
		Assert.True(Shown("itemshop") && !Shown("m_btbomb") && Bs._ObsCamera.m_popupshow && !Live<DemoFppGameCS>().enabled);
		Run("ShopWeapon.CloseGameObject itemshop");
		Assert.True(!Shown("itemshop") && Shown("m_btbomb") && !Bs._ObsCamera.m_popupshow);
	}

	[Fact]
	public void InMatchShopKeepsGrenadesToTwoAndGoldWithinItsBounds()
	{
		OfflineMatch();
		ShopWeapon shop = ShopWeapon.Instance;
		shop.m_isteam = true;
		Run("ShopWeapon.CheckGoldControll", "ShopWeapon.ChooseWeaponInfo bomb", "ShopWeapon.BuyItem");
		Assert.Equal((true, true, "1"), (shop.m_btbuy.interactable, shop.m_btbomb.interactable, shop.m_txtnumbom.text));
		// The second grenade reaches the limit of two. After that, buying a grenade is disabled
		// and $3400 is left.
		Run("ShopWeapon.BuyItem", "ShopWeapon.ChooseWeaponInfo bomb");
		Assert.Equal((false, "2", "$3400"), (shop.m_btbuy.interactable, shop.m_txtnumbom.text, shop.m_txtgold.text));
		shop.m_isDie = true;
		// With m_isDie set, the gold reads $800 after two checks.
		Run("ShopWeapon.CheckGoldControll", "ShopWeapon.CheckGoldControll");
		Assert.Equal("$800", shop.m_txtgold.text);
		shop.m_isDie = false;
		shop.m_gold = 15000;
		// One check starting from 15000 gives $16000, the bound named in the test.
		Run("ShopWeapon.CheckGoldControll");
		Assert.Equal("$16000", shop.m_txtgold.text);
		Run("ShopWeapon.ResetWeapon");
		// Reset empties the grenades, disables their button and cuts the owned weapons down to
		// one. NumberGunUnlock reads 1.
		Assert.Equal((0, false, 1, 1), (shop.m_numBomb, shop.m_btbomb.interactable, shop.m_weaponHave.Count, Pref("NumberGunUnlock")));
	}

	[Fact]
	public void GrenadeIsThrownAlongTheCameraThenTheGunComesBack()
	{
		OfflineMatch();
		Run("ShopWeapon.ChooseWeaponInfo bomb", "ShopWeapon.BuyItem", "MYWeapon.BombSelect");
		Assert.True(Weapon == TypeWeapon.Boom && Shown("m_btbom") && !Shown("m_avatargun31"));
		// The grenade spawns at the hand point with a velocity of camera-forward × 1400. The Fire
		// animation plays and the grenade count drops to 0.
		Run("EventBomb.Bomb", "WeaponBoom.NemBoom");
		Rigidbody grenade = Find("m_bomb(Clone)").GetComponent<Rigidbody>();
		Assert.Equal(Bs._ObsCamera.transform.forward * 1400f, grenade.velocity);
		Assert.Equal(Bs._ObsCamera.pl.m_posHandbomb.position, grenade.transform.position);
		Assert.True(Bs._ObsCamera.pl.m_aimHandboom.IsPlaying("Fire") && !ShopWeapon.Instance.m_btbomb.interactable);
		Assert.Equal("0", ShopWeapon.Instance.m_txtnumbom.text);
		// After 1.25 seconds the default M31 is back in hand.
		Run("wait 1.25");
		Assert.True(Weapon == TypeWeapon.M31 && Shown("m_avatargun31"));
	}

	[Fact]
	public void DestructibleLeavesABrokenVersionThatClearsAfterThreeSeconds()
	{
		OfflineMatch();
		Run("Destructible.Destroy");
		Assert.True(Live<Destructible>() == null && Shown("destroyedVersion(Clone)"));
		// The broken version still exists at 2.5 seconds and is gone by 3.5, which fits a
		// three-second lifetime.
		Run("wait 2.5");
		Assert.NotNull(Find("destroyedVersion(Clone)"));
		Run("wait 1");
		Assert.Null(Find("destroyedVersion(Clone)"));
	}

	[Fact]
	public void BotCardShowsOneBadgeTheNameAndTheSide()
	{
		OfflineMatch();
		UIdatabot card = Live<UIdatabot>();
		Run("UIdatabot.ShowData 2 Rex 3 Hard");
		// The full call shows only the hard badge, the name, the level text and the terrorist
		// sprite. The shorter call with 1 switches to the easy badge and the swat sprite.
		Assert.Equal((false, true, "Rex", "Hard", card.m_imageterroist), (card.m_boteasy.activeSelf, card.m_bothard.activeSelf, card.m_txtnameplayer.text, card.m_txtlevelplayer.text, card.m_imageteam.sprite));
		Run("UIdatabot.ShowData 1 Ann");
		Assert.Equal((true, false, card.m_imageswat), (card.m_boteasy.activeSelf, card.m_bothard.activeSelf, card.m_imageteam.sprite));
	}

	[Fact]
	public void SoundManagerPlaysItsClipsAtTheSetVolume()
	{
		// The volume comes from the shared core value set before the match boots. Each clip played
		// is recorded in order.
		ManagerCorevalue.Instance.m_valuesound = 0.5f;
		OfflineMatch();
		SoundManager sound = SoundManager.Instance;
		Run("SoundManager.SoundClick", "SoundManager.OpenLv", "SoundManager.SoundHeadShoot");
		Assert.Equal(0.5f, sound.m_audisource.volume);
		Assert.Equal(new[] { sound.m_btClick, sound.m_soundOpenlv, sound.m_soundheadshoot }, sound.m_audisource.played);
	}
}
