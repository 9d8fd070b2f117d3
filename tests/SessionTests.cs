/*
 * Walks a freshly loaded scene through a player's session: menu screens, reload flags read from
 * PlayerPrefs, restarting and pausing, the world strip and level start, the shop and its rewards,
 * ads, the level-failed panels, and the per-frame scripts on the bike, cameras and scenery. Each
 * test acts through SceneTest's helpers, where a tap is a SendMessage plus one 0.02 s frame. It
 * checks active objects, PlayerPrefs, Time.timeScale, the bike's state and console output.
 */
using System.Linq;
using AppodealAds.Unity.Api;
using Prime31;
using UnityEngine;
using Xunit;

// One test for each thing the player does, in the order of a session.
public class SessionTests : SceneTest {

	[Theory]
	[InlineData("Play_Menu_Click", "Level_Menu")]
	[InlineData("Option_Menu_Click", "Options")]
	[InlineData("HighScore_Menu_Click", "HighScore")]
	[InlineData("Shop_Menu_Click", "Shop")]
	[InlineData("Google_Service_Click", "GoogleServices")]
	public void MainMenuOpensEachScreen(string button, string screen) {
		Assert.True(Active("Menu"));
		Tap("UIRoot", button);
		Assert.True(Active(screen));
		Assert.False(Active("Menu"));
	}

	[Fact]
	public void HighScoreBackKeyReturnsToMenu() {
		Tap("UIRoot", "HighScore_Menu_Click");
		Back();
		Assert.True(Active("Menu"));
		Assert.False(Active("HighScore"));
	}

	[Fact]
	public void RestartFlagStartsPlayOnLoad() {
		// Time is zeroed first so that the assertion below shows the restart path sets time
		// running again.
		Time.timeScale = 0;
		StartRace();
		Assert.True(Active("GamePlay"));
		Assert.False(Active("Menu"));
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(CarController2D.PlayerStates.Running, BikeState);
		// A consumed flag is written back as a single space, not removed.
		Assert.Equal(" ", PlayerPrefs.GetString("Restart"));
	}

	[Fact]
	public void ReloadWorldLevelFlagShowsUnlockMessageForFiveSeconds() {
		PlayerPrefs.SetString("worldName", "World2");
		PlayerPrefs.SetString("ReloadWorldLevel", "ReloadWorldLevel");
		PlayerPrefs.SetString("DispMessage", "World 3 Unlocked");
		Reload();
		Assert.True(Active("World2"));
		Assert.Equal("World 3 Unlocked", Get<UILabel>("Message").text);
		Assert.Equal(" ", PlayerPrefs.GetString("ReloadWorldLevel"));
		Assert.Equal(" ", PlayerPrefs.GetString("DispMessage"));
		Wait(5.1f);
		Assert.Equal(" ", Get<UILabel>("Message").text);
	}

	[Fact]
	public void ShopScreenFlagOpensShop() {
		PlayerPrefs.SetString("ReloadWorldLevel", "ShopScreen");
		Reload();
		Assert.True(Active("Shop"));
		Assert.False(Active("Menu"));
		Assert.Equal(" ", PlayerPrefs.GetString("ReloadWorldLevel"));
	}

	[Fact]
	public void RestartToggleRestartsIntoPlayTwoSecondsLater() {
		Tap("UIRoot", "CallForRestarting");
		// Counting the tap's own frame, the check at about 1.92 s is still on Menu and the one at
		// 2.12 s is in GamePlay, so the restart fires at about 2 s.
		Wait(1.9f);
		Assert.True(Active("Menu"));
		Wait(0.2f);
		Assert.True(Active("GamePlay"));
		Assert.Equal(CarController2D.PlayerStates.Running, BikeState);
	}

	[Fact]
	public void LevelCompleteMenuButtonReloadsOnMenuWithTimeRunning() {
		OpenStrip();
		// Time is stopped after the strip opens, so the menu button must restore timeScale 1.
		Time.timeScale = 0;
		Tap("UIRoot", "MenuButtonOnLeveCompleteHUD");
		Assert.Equal(1, Time.timeScale);
		Assert.True(Active("Menu"));
		Assert.False(Active("Level_Menu"));
	}

	[Theory]
	[InlineData("Moreapp_Button", "market://search?q=pub:BrineDor")]
	[InlineData("RateThisApp_Button", "market://details?id=com.offroadbike.legends")]
	public void MarketLinksOpenWhenOnline(string button, string link) {
		Tap("UIRoot", button);
		Assert.Contains("OpenURL " + link, Output);
	}

	[Fact]
	public void PauseDuringPlayShowsPauseScreenAndContinueResumes() {
		StartRace();
		EngineHost.ApplicationPause(true);
		Assert.True(Active("Pause"));
		Assert.False(Active("GamePlay"));
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(CarController2D.PlayerStates.Pause, BikeState);
		// Resuming the app leaves the Pause screen up; only its Continue button closes it.
		EngineHost.ApplicationPause(false);
		Assert.True(Active("Pause"));

		// The flag is cleared so the next assertions show that Continue sets it. SendMessage runs
		// without a frame, so the bike stays in Pause until the next Frame makes it Running.
		CheckToFinish.LevelCompleteFlag = false;
		GameObject.Find("Pause").SendMessage("ContinueButtonClick");
		Assert.False(Active("Pause"));
		Assert.True(Active("GamePlay"));
		Assert.Equal(1, Time.timeScale);
		Assert.True(CheckToFinish.LevelCompleteFlag);
		Assert.Equal(CarController2D.PlayerStates.Pause, BikeState);
		Frame();
		Assert.Equal(CarController2D.PlayerStates.Running, BikeState);
	}

	[Fact]
	public void PauseScreenOpensOptionsAndMainReloads() {
		StartRace();
		EngineHost.ApplicationPause(true);
		Tap("Pause", "OptionHUDAActive");
		Assert.True(Active("Options"));
		Assert.False(Active("Pause"));

		StartRace();
		EngineHost.ApplicationPause(true);
		Tap("Pause", "MainButtonOnPauseHUD");
		Assert.True(Active("Menu"));
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void WorldStripOpensOnJungleAndOnlyTheCentredWorldActs() {
		OpenStrip();
		// Opening on Jungle leaves the panel clipped at x -348 or less. One right tap springs it
		// to target x 58.46875, with Snow centred.
		Assert.True(Get<UIPanel>("Worlds").clipRange.x <= -348);
		Assert.Equal(1.5f, Get<Transform>("Jungle").localScale.x);
		Tap("Level_Menu", "Right_Arrow_Click");
		Wait(1);
		Assert.Equal(58.46875f, Get<SpringPanel>("Worlds").target.x);
		Assert.Equal(1.5f, Get<Transform>("Snow").localScale.x);
		Assert.Equal(1f, Get<Transform>("Jungle").localScale.x);

		// DieCounter 4 shows that opening a world resets it to 0 and sets _levelUnlock to 1.
		// Tapping Jungle while Snow is centred does nothing.
		PlayerPrefs.SetInt("DieCounter", 4);
		Tap("Level_Menu", "JungleWorldLevelsActive");
		Assert.True(Active("Level_Menu"));
		Tap("Level_Menu", "SnowWorldLevelsActive");
		Assert.False(Active("Level_Menu"));
		Assert.True(Active("WorldLevel"));
		Assert.Equal("World2", PlayerPrefs.GetString("worldName"));
		Assert.Equal(0, PlayerPrefs.GetInt("DieCounter"));
		Assert.Equal(1, PlayerPrefs.GetInt("_levelUnlock"));

		// The first back key returns to the strip and the second to the menu.
		Back();
		Back();
		Assert.True(Active("Menu"));
	}

	[Fact]
	public void WorldLevelScreenShowsTheWorldAndBackKeyReturnsToStrip() {
		OpenStrip();
		Tap("Level_Menu", "JungleWorldLevelsActive");
		Assert.True(Active("World1"));
		Back();
		Assert.True(Active("Level_Menu"));
		Assert.False(Active("WorldLevel"));
		Assert.False(Screen("WorldLevel").transform.GetChild(2).gameObject.activeSelf);
	}

	[Fact]
	public void LevelPlayShowsLoadingThenStartsTheRace() {
		OpenStrip();
		Tap("Level_Menu", "JungleWorldLevelsActive");
		UISprite[] markers = Get<Transform>("Levels").GetComponentsInChildren<UISprite>();
		Tap("Levels", "StartWorldGamePlayButton");
		// Right after the tap only Loading shows and the bike is no longer kinematic; GamePlay
		// appears within 0.1 s.
		Assert.True(Active("Loading"));
		Assert.False(Active("Play"));
		Assert.False(Get<Rigidbody2D>("Bigfoot").isKinematic);
		Assert.False(Active("GamePlay"));
		Wait(0.1f);
		Assert.False(Active("WorldLevel"));
		Assert.True(Active("GamePlay"));
		Assert.True(Active("Hold"));
		Assert.True(CheckToFinish.LevelCompleteFlag);
		Assert.Equal(CarController2D.PlayerStates.Running, BikeState);
		Assert.All(markers.Skip(1), m => Assert.Equal("LS_IMG_GreenCircle", m.spriteName));
	}

	[Fact]
	public void ShopShowsCoinsPricesAndTabs() {
		// Only pack B gets a store price, so pack A's label stays empty; the reload makes the
		// saved 250 coins show.
		GoogleIAB.products.Add(new GoogleSkuInfo { productId = GameConstants.IAP_PACKOFCOINS_B, price = "$1.99" });
		PlayerPrefs.SetInt("coinOwned", 250);
		Reload();
		OpenShop();
		Assert.Equal("250", Get<UILabel>("Coins").text);
		Assert.Equal("$1.99", Get<UILabel>(GameConstants.IAP_PACKOFCOINS_B).text);
		Assert.Equal("", Get<UILabel>(GameConstants.IAP_PACKOFCOINS_A).text);
		Tap("Shop", "Earn_Btn_Click");
		Assert.True(Active("EarnTab"));
		Assert.False(Active("ShopTab"));
		Tap("Shop", "Shop_Btn_Click");
		Assert.True(Active("ShopTab"));
		Assert.False(Active("EarnTab"));
	}

	[Theory]
	[InlineData("OnPurchaseProduct_A", GameConstants.CoinPack_A)]
	[InlineData("OnPurchaseProduct_B", GameConstants.CoinPack_B)]
	[InlineData("OnPurchaseProduct_C", GameConstants.CoinPack_C)]
	[InlineData("OnPurchaseProduct_D", GameConstants.CoinPack_D)]
	[InlineData("OnPurchaseProduct_E", GameConstants.CoinPack_E)]
	public void ConfirmedPurchaseGrantsThePacksCoins(string purchase, int coins) {
		OpenShop();
		// Purchases are confirmed after the shop opens, so the tap is paid; coins start at 0, so
		// the total equals the pack's constant.
		GoogleIAB.confirmPurchases = true;
		Tap("Shop", purchase);
		Assert.Equal(coins, PlayerPrefs.GetInt("coinOwned"));
		Assert.Equal(coins.ToString(), Get<UILabel>("Coins").text);
	}

	[Fact]
	public void LikeOpensThePageAndGrantsCoinsOnce() {
		OpenShop();
		Tap("Shop", "Earn_Btn_Click");
		// Two taps still give 1000 coins, since the reward is granted once and the label reads
		// LIKED.
		Tap("Shop", "LikefacebookPage");
		Tap("Shop", "LikefacebookPage");
		Assert.Contains("OpenURL https://www.facebook.com/example-game-page/?fref=ts", Output);
		Assert.Equal(1000, PlayerPrefs.GetInt("coinOwned"));
		Assert.Equal("LIKED", Get<UILabel>("Like").text);
	}

	[Fact]
	public void InviteLogsInFirstThenSendsAppRequests() {
		OpenShop();
		Tap("Shop", "OnFbLogin");
		// The first tap logs in, stamps LaunchDate and sends an app invite. Moving LaunchDate a
		// day back makes the next tap send an app request instead.
		Assert.NotEqual("", PlayerPrefs.GetString("LaunchDate"));
		Assert.Contains("Facebook: logged in\nFacebook: app invite https://fb.me/APP_LINK_ID", Output);
		PlayerPrefs.SetString("LaunchDate", System.DateTime.Now.AddDays(-1).ToString());
		Tap("Shop", "OnFbLogin");
		Assert.Contains("Facebook: app request \"Hill Climber\"", Output);
	}

	[Fact]
	public void AdsShowWhenLoadedElseLoad() {
		// Each ad kind is tapped twice, with the loaded state checked after each tap; the
		// interstitial sets opened only after a further second of frames.
		AdManager.opened = false;
		Tap("AdManager", "ShowVideo");
		Assert.False(Appodeal.isLoaded(Appodeal.REWARDED_VIDEO));
		Tap("AdManager", "ShowVideo");
		Assert.True(Appodeal.isLoaded(Appodeal.REWARDED_VIDEO));
		Tap("AdManager", "ShowBannerAds");
		Assert.False(Appodeal.isLoaded(Appodeal.BANNER));
		Tap("AdManager", "ShowBannerAds");
		Assert.True(Appodeal.isLoaded(Appodeal.BANNER));
		Tap("AdManager", "ShowInstertitialAds");
		Assert.False(AdManager.opened);
		Wait(1);
		Assert.True(AdManager.opened);
	}

	[Fact]
	public void FinishedVideoRevivesOnlyOnTheGameOverScreen() {
		// On the menu the video does nothing. On LevelFail the first finished video keeps that
		// screen, and the second revives into GamePlay with DieCounter 1.
		Tap("AdManager", "ShowVideo");
		Assert.True(Active("Menu"));
		Screen("LevelFail").SetActive(true);
		Tap("AdManager", "ShowVideo");
		Assert.True(Active("LevelFail"));
		Tap("AdManager", "ShowVideo");
		Assert.False(Active("LevelFail"));
		Assert.True(Active("GamePlay"));
		Assert.Equal(1, PlayerPrefs.GetInt("DieCounter"));
	}

	/// <summary>
	/// Level 3 of 5 unlocked shows Cleared, 5 of 5 shows NotCleared, and 35 of 35 shows Cleared;
	/// exactly one of the two panels is active.
	/// </summary>
	[Theory]
	[InlineData(3, 5, "Cleared")]
	[InlineData(5, 5, "NotCleared")]
	[InlineData(35, 35, "Cleared")]
	public void LevelFailedScreenShowsWhetherTheLevelWasCleared(int level, int unlocked, string panel) {
		PlayerPrefs.SetInt("CurrentLvl", level);
		PlayerPrefs.SetInt("UnlockedLevel", unlocked);
		Screen("LevelFail").SetActive(true);
		Assert.True(Active(panel));
		Assert.Single(new[] { "Cleared", "NotCleared" }.Where(Active));
	}

	[Fact]
	public void CamerasFollowTheBike() {
		// After one frame, BikeCamera sits on the bike and MainCamera sits at the bike plus (5, 2,
		// -10).
		Get<Transform>("Bigfoot").position = new Vector3(10, 3, 0);
		Frame();
		Assert.Equal(new Vector3(10, 3, 0), Get<Transform>("BikeCamera").position);
		Assert.Equal(new Vector3(15, 5, -10), Get<Transform>("MainCamera").position);
		Wait(0.3f);
		// With the bike moved to x 20, MainCamera is under way after 0.06 s, and 3 s brings it to
		// 25, the same +5 offset.
		Get<Transform>("Bigfoot").position = new Vector3(20, 3, 0);
		Wait(0.06f);
		Assert.InRange(Get<Transform>("MainCamera").position.x, 15.5f, 24.5f);
		Wait(3);
		Assert.Equal(25, Get<Transform>("MainCamera").position.x, 1);
		// FollowCamera ends at the bike plus (0, 5, -10); a pitch of 26 to 27 degrees fits looking
		// down at the bike, since atan(5/10) ≈ 26.6.
		Transform follow = Get<Transform>("FollowCamera");
		Assert.Equal(20, follow.position.x, 1);
		Assert.Equal(8, follow.position.y, 1);
		Assert.Equal(-10, follow.position.z, 1);
		Assert.InRange(follow.eulerAngles.x, 26, 27);
	}

	[Fact]
	public void FlipsCountSignedTurnsAboutZ() {
		Transform bike = Get<Transform>("Bigfoot");
		CountRotations count = bike.GetComponent<CountRotations>();
		Frame();
		// Thirty-six steps of -10 degrees make one full clockwise turn, read as -1; after Reset,
		// +20 degrees reads 20/360 ≈ 0.0556.
		for (int i = 1; i <= 36; i++) {
			bike.localRotation = Quaternion.Euler(0, 0, -10 * i);
			Frame();
		}
		Assert.Equal(-1, count.nrOfRotations, 3);
		count.Reset();
		bike.localRotation = Quaternion.Euler(0, 0, 20);
		Frame();
		Assert.Equal(20 / 360f, count.nrOfRotations, 3);
	}

	/// <summary>
	/// Children 3 and 4 of Scenery carry the merged meshes, and Single fails unless exactly one of
	/// them has the named material.
	/// </summary>
	static Mesh Combined(Transform scenery, string material) {
		return Enumerable.Range(3, 2).Select(scenery.GetChild).Single(t => t.GetComponent<Renderer>().material.name == material).GetComponent<MeshFilter>().sharedMesh;
	}

	[Fact]
	public void ChildMeshesMergePerMaterial() {
		Frame();
		Transform scenery = Get<Transform>("Scenery");
		Mesh rock = Combined(scenery, "Rock"), grass = Combined(scenery, "Grass");
		// The rock mesh merges two four-vertex meshes, so the second mesh's triangle indices are
		// shifted by 4 (4, 5, 6, 4, 6, 7).
		Assert.Equal(8, rock.vertices.Length);
		Assert.Equal(new Vector3(3, 1, 0), rock.vertices[6]);
		Assert.Equal(new[] { 0, 1, 2, 0, 2, 3, 4, 5, 6, 4, 6, 7 }, rock.GetTriangles(0));
		Assert.Equal(new Vector3(4, 0, 0), grass.vertices[0]);
		Assert.False(scenery.GetChild(0).GetComponent<Renderer>().enabled);
	}

	[Fact]
	public void TestButtonsKillAndRestart() {
		// A click at (200, 80) removes the bike and both wheels; a click at (200, 180), made with
		// the strip open, leaves a menu with the bike.
		EngineHost.Click(200, 80);
		Frame();
		Assert.False(Active("Bigfoot"));
		Assert.False(Active("BackWheel"));
		Assert.False(Active("FrontWheel"));

		Reload();
		OpenStrip();
		EngineHost.Click(200, 180);
		Frame();
		Assert.True(Active("Menu"));
		Assert.True(Active("Bigfoot"));
	}

	[Fact]
	public void RagdollIsPushedUpFiftyPerContact() {
		GameObject.Find("Bigfoot").SendMessage("OnCollisionEnter2D", new Collision2D { contacts = new ContactPoint2D[3] });
		// Three contacts at 50 each give an upward force of 150.
		Assert.Equal(new Vector2(0, 150), Get<Rigidbody2D>("Bigfoot").totalForce);
	}

	[Fact]
	public void NotificationIsCancelledThenScheduledOnStart() {
		Frame();
		Reload();
		Frame();
		// 86400 s is one day, and the cancel line comes before the schedule line.
		Assert.EndsWith("Notification 1 cancelled (0 pending)\nNotification 1 in 86400 s: Off-road bike (1 pending)\n", Output);
	}

	[Fact]
	public void CollisionScriptHintsOnlyWhenItsControllerIsMissing() {
		Frame();
		Assert.DoesNotContain("Drag CarController2d to BackWheel", Output);
		Reload();
		// The reference is cleared after the reload, so the hint appears only on the next frame
		// and never while the reference is set.
		Get<CollisionScript>("BackWheel").CarControllerRef = null;
		Frame();
		Assert.Contains("Drag CarController2d to BackWheel", Output);
	}
}
