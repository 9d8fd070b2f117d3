/*
 * Drives a freshly loaded scene to places where the outcome hangs on the screen behind, a saved
 * setting, connectivity or payment. Each test acts through SceneTest's helpers, where a tap is a
 * SendMessage followed by one 0.02 s frame, and checks which named objects are active, PlayerPrefs
 * values and console output.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

// The rules and error paths that the game rests on.
public class RuleTests : SceneTest {

	/// <summary>
	/// Order matters: a world's index is the number of right-arrow taps from Jungle, where the
	/// strip opens, so Desert at index 2 needs two taps.
	/// </summary>
	static readonly string[] Worlds = { "Jungle", "Snow", "Desert", "Volcano", "Beach", "City", "Rugged" };

	/// <summary>
	/// The centred world must be scaled to exactly 1.5 and every other world to exactly 1, so
	/// Arrow's one-second wait after each tap lets any change settle before this check.
	/// </summary>
	static void AssertCentred(string world) {
		foreach (string w in Worlds)
			Assert.Equal(w == world ? 1.5f : 1f, Get<Transform>(w).localScale.x);
	}

	static void Arrow(string arrow) {
		Tap("Level_Menu", arrow);
		Wait(1);
	}

	[Fact]
	public void ArrowsStepOneWorldAndStopAtTheEnds() {
		// There are seven right taps for seven worlds, so the last tap pushes past Rugged, and the
		// check after the loop proves the strip stays there; the left pass does the same at
		// Jungle.
		OpenStrip();
		foreach (string world in Worlds) {
			AssertCentred(world);
			Arrow("Right_Arrow_Click");
		}
		AssertCentred("Rugged");
		foreach (string world in Worlds.Reverse()) {
			AssertCentred(world);
			Arrow("Left_Arrow_Click");
		}
		AssertCentred("Jungle");
	}

	[Theory]
	[InlineData("Jungle", "World1")]
	[InlineData("Snow", "World2")]
	[InlineData("Desert", "World3")]
	[InlineData("Volcano", "World4")]
	[InlineData("Beach", "World5")]
	[InlineData("City", "World6")]
	[InlineData("Rugged", "World7")]
	public void CentredWorldTapOpensThatWorldsLevels(string world, string worldName) {
		OpenStrip();
		for (int i = 0; i < Array.IndexOf(Worlds, world); i++)
			Arrow("Right_Arrow_Click");
		Tap("Level_Menu", world + "WorldLevelsActive");
		Assert.Equal(worldName, PlayerPrefs.GetString("worldName"));
		Assert.True(Active(worldName));
	}

	[Fact]
	public void UnlockedMarkersTurnRedAndTheTutorialShowsOnlyOnTheFirstLevel() {
		PlayerPrefs.SetString("worldName", "World3");
		PlayerPrefs.SetInt("_levelUnlock", 3);
		PlayerPrefs.SetString("ReloadWorldLevel", "ReloadWorldLevel");
		Reload();
		// Skip(1) drops the first sprite in GetComponentsInChildren's depth-first order. An unlock
		// value of 3 then leaves two red markers and three with no sprite name.
		UISprite[] markers = Get<Transform>("Levels").GetComponentsInChildren<UISprite>().Skip(1).ToArray();
		Assert.Equal(new[] { "LS_IMG_RedCircle", "LS_IMG_RedCircle", null, null, null }, markers.Select(m => m.spriteName));
		// After a World3 level starts, Hold stays inactive and every marker turns orange, whereas
		// the Jungle start in SessionTests shows Hold and turns the markers green.
		Tap("Levels", "StartWorldGamePlayButton");
		Wait(0.1f);
		Assert.False(Active("Hold"));
		Assert.All(markers, m => Assert.Equal("LS_IMG_OrangeCircle", m.spriteName));
	}

	/// <summary>
	/// With nothing behind, the back button gives Menu; WorldLevel stays shown; OutOfCoins is
	/// closed and LevelFail is shown, and only that path turns the first buy label back on.
	/// </summary>
	[Theory]
	[InlineData(null, "Menu")]
	[InlineData("WorldLevel", "WorldLevel")]
	[InlineData("OutOfCoins", "LevelFail")]
	public void ShopBackButtonRoutes(string behind, string shown) {
		OpenShop();
		ShopScript shop = Get<ShopScript>("Shop");
		shop.buyLabel1.enabled = false;
		if (behind != null)
			Screen(behind).SetActive(true);
		Tap("Shop", "BackButton");
		Assert.False(Active("Shop"));
		Assert.False(Active("OutOfCoins"));
		Assert.True(Active(shown));
		Assert.Equal(behind == null, Active("Menu"));
		Assert.Equal(behind == "OutOfCoins", shop.buyLabel1.enabled);
	}

	/// <summary>
	/// With GamePlay behind, the back key leaves the shop open; otherwise it closes the shop, and
	/// Menu returns only when no screen was behind.
	/// </summary>
	[Theory]
	[InlineData(null, false)]
	[InlineData("WorldLevel", false)]
	[InlineData("GamePlay", true)]
	public void ShopBackKeyRoutes(string behind, bool shopStays) {
		OpenShop();
		if (behind != null)
			Screen(behind).SetActive(true);
		Back();
		Assert.Equal(shopStays, Active("Shop"));
		Assert.Equal(behind == null, Active("Menu"));
	}

	[Theory]
	[InlineData(null, true)]
	[InlineData("ON", true)]
	[InlineData("OFF", false)]
	public void PauseMutesMusicUnlessSoundIsOff(string sound, bool muted) {
		if (sound != null)
			PlayerPrefs.SetString("Sound", sound);
		StartRace();
		EngineHost.ApplicationPause(true);
		AudioSource music = Get<AudioSource>("UIRoot");
		Assert.Equal(muted, music.mute);
		Tap("Pause", "ContinueButtonClick");
		Assert.False(music.mute);
	}

	[Theory]
	[InlineData("onInterstitialClicked")]
	[InlineData("onBannerClicked")]
	public void AdClickRevivesOnlyOnTheGameOverScreen(string click) {
		// On the menu a click changes nothing and DieCounter stays 0; once LevelFail is shown, the
		// same click switches to GamePlay and sets DieCounter to 1.
		Tap("AdManager", click);
		Assert.True(Active("Menu"));
		Assert.Equal(0, PlayerPrefs.GetInt("DieCounter"));
		Screen("LevelFail").SetActive(true);
		Tap("AdManager", click);
		Assert.True(Active("GamePlay"));
		Assert.Equal(1, PlayerPrefs.GetInt("DieCounter"));
	}

	[Fact]
	public void SecondAdManagerDestroysItselfOnReload() {
		AdManager first = AdManager.manager;
		Reload();
		Assert.Same(first, AdManager.manager);
		Assert.Single(UnityEngine.Object.FindObjectsOfType<AdManager>());
	}

	[Fact]
	public void SecondRestartCallWithinTwoSecondsCancels() {
		// The second tap comes about 1 s after the first and the check about 3 s after it, past
		// the 2 s restart delay shown in SessionTests, so staying on Menu means the pending
		// restart was cancelled.
		Tap("UIRoot", "CallForRestarting");
		Wait(1);
		Tap("UIRoot", "CallForRestarting");
		Wait(2);
		Assert.True(Active("Menu"));
		Assert.False(Active("GamePlay"));
	}

	[Theory]
	[InlineData("UIRoot", "Moreapp_Button", "Active internet not found!")]
	[InlineData("UIRoot", "RateThisApp_Button", "Active internet not found!")]
	[InlineData("Shop", "LikefacebookPage", "Active internet not found!!")]
	[InlineData("Shop", "OnFbLogin", "Active internet not found!")]
	public void OfflineActionsOnlyToast(string name, string function, string toast) {
		OpenShop();
		Application.internetReachability = NetworkReachability.NotReachable;
		Tap(name, function);
		Assert.EndsWith("Toast: " + toast + "\n", Output);
		Assert.DoesNotContain("OpenURL", Output);
		Assert.DoesNotContain("Facebook", Output);
		Assert.Equal(0, PlayerPrefs.GetInt("coinOwned"));
	}

	[Fact]
	public void UnpaidPurchaseGrantsNothing() {
		OpenShop();
		Tap("Shop", "OnPurchaseProduct_B");
		Assert.Equal(0, PlayerPrefs.GetInt("coinOwned"));
		Assert.Equal("0", Get<UILabel>("Coins").text);
		Assert.Contains("Store: smallcoinspack not paid", Output);
	}
}
