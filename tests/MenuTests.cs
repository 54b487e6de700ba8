/*
 * Drives the main menu through the Menu fixture: each test builds it on GameTest's fresh profile,
 * clicks buttons by name, steps frames or time, and then checks active panels, label texts, the
 * loaded level name, UserProfile and PlayerPrefs. Profile fields set before the Menu is built
 * shape what its first frame shows.
 */
using System;
using UnityEngine;
using Xunit;

public class MapSelectSetUpTests : GameTest
{
	[Fact]
	public void FirstRunOpensTheDailyPanelWithTextsFromLanguage()
	{
		// An untouched profile counts as a first run: the daily panel opens, and isFirstTime is
		// already 0 after one frame.
		Menu menu = new Menu();
		Engine.Frame();
		Assert.True(menu.setLang.dailyPanel.activeSelf);
		Assert.False(menu.setLang.mainPanel.activeSelf);
		Assert.Equal(Language.PLAY, menu.buttons["Button Play"].Text);
		Assert.Equal(Language.BUTTON_NO, menu.setLang.btnNo.Text);
		Assert.Equal(Language.UNLOCKMAP + " 2", menu.setLang.lblUnlockMap.Text);
		Assert.Equal(0, UserProfile.isFirstTime);
	}

	[Fact]
	public void ReturnWithin24HoursOpensTheMainPanel()
	{
		UserProfile.isFirstTime = 0;
		// LastPlayDate holds DateTime.ToBinary as text; 23 hours back is within a day, so the main
		// panel opens instead.
		PlayerPrefs.SetString("LastPlayDate", DateTime.Now.AddHours(-23).ToBinary().ToString());
		Menu menu = new Menu();
		Engine.Frame();
		Assert.True(menu.setLang.mainPanel.activeSelf);
		Assert.False(menu.setLang.dailyPanel.activeSelf);
	}
}

public class MapPickerTests : GameTest
{
	[Fact]
	public void NextStopsOnePastTheUnlockedMapsPrevAtTheFirstAndPlayLoadsOnlyAnOpenMap()
	{
		// lockMission 2 opens the picker on label 3; two Nexts stop at 4, one past it, where Play
		// leaves the level unchanged.
		UserProfile.lockMission = 2;
		Menu menu = new Menu();
		Engine.Frame();
		Assert.Equal("3", menu.picker.lblStt.Text);
		menu.buttons["Button Next"].Click();
		menu.buttons["Button Next"].Click();
		Engine.Frame();
		Assert.Equal("4", menu.picker.lblStt.Text);
		menu.buttons["Button Play"].Click();
		Assert.Equal("Test", Application.loadedLevelName);

		// Five Prevs from 4 stop at 1; two Nexts then select map index 2, label 3, whose Play goes
		// through Loading.
		for(int i = 0; i < 5; i++) menu.buttons["Button Prev"].Click();
		Engine.Frame();
		Assert.Equal("1", menu.picker.lblStt.Text);
		menu.buttons["Button Next"].Click();
		menu.buttons["Button Next"].Click();
		Engine.Frame();
		menu.buttons["Button Play"].Click();
		Assert.Equal("Loading", Application.loadedLevelName);
		// LoadAsync finishes within a frame, loading levelMap[2] and recording currentMission 2.
		new GameObject("Loading").AddComponent<LoadAsync>();
		Engine.Frame();
		Assert.Equal(LabelDescription.levelMap[2], Application.loadedLevelName);
		Assert.Equal(2, UserProfile.currentMission);
	}

	[Fact]
	public void TabsSwitchThePanelsAndSettingGoesToOptions()
	{
		Menu menu = new Menu();
		Engine.Frame();
		menu.buttons["Button Achievement"].Click();
		Assert.Equal(new[] { true, false, false }, Panels(menu));
		menu.achievementLabel.btnMission.Click();
		Assert.Equal(new[] { false, true, false }, Panels(menu));
		menu.buttons["Button Weapon"].Click();
		Assert.Equal(new[] { false, false, true }, Panels(menu));
		// Switched back to the map picker so the following tab clicks start from the same panel.
		menu.weaponShop.SetActive(false);
		menu.chooseMap.SetActive(true);
		menu.buttons["Button Achievement"].Click();
		menu.achievementLabel.btnWeapon.Click();
		Assert.Equal(new[] { false, false, true }, Panels(menu));

		menu.weaponShop.SetActive(false);
		menu.chooseMap.SetActive(true);
		menu.buttons["Button Setting"].Click();
		Assert.Equal("Options", Application.loadedLevelName);
	}

	/// <summary>
	/// Active flags in a fixed order: achievements, map picker, weapon shop.
	/// </summary>
	static bool[] Panels(Menu menu)
	{
		return new[] { menu.achievements.activeSelf, menu.chooseMap.activeSelf, menu.weaponShop.activeSelf };
	}
}

public class BriefingTests : GameTest
{
	[Fact]
	public void TheSelectedMapsBriefingTypesOutAndTheSpriteRestsOnTell1()
	{
		// Map index 1 is open with 2 stars; at 0.5 seconds the briefing is still a proper prefix
		// of Level2 with the sprite on tell2 or tell3, and by 2.5 seconds the full text shows with
		// tell1.
		UserProfile.lockMission = 1;
		UserProfile.mapStars[1] = 2;
		Menu menu = new Menu();
		Engine.Run(0.5f);
		Assert.StartsWith(menu.briefing.Text, Language.Level2);
		Assert.NotEqual(Language.Level2, menu.briefing.Text);
		Assert.Contains(menu.description.animSprite.SpriteName, new[] { "tell2", "tell3" });
		Engine.Run(2.0f);
		Assert.Equal(Language.Level2, menu.briefing.Text);
		Assert.Equal("tell1", menu.description.animSprite.SpriteName);
		Assert.Equal(LabelDescription.mapText[1], menu.mapName.Text);
		Assert.False(menu.description.btnUnlockMap.activeSelf);
		Assert.Equal(new[] { true, true, false }, System.Array.ConvertAll(menu.levelStar.stars, star => star.activeSelf));
	}

	[Fact]
	public void ALockedMapShowsTheLockAndTheUnlockButton()
	{
		Menu menu = new Menu();
		Engine.Run(0.5f);
		// From map index 0 on a fresh profile, Next lands on a locked map.
		menu.buttons["Button Next"].Click();
		Engine.Frame();
		Assert.Equal(Language.MAPLOCK, menu.briefing.Text);
		Assert.Equal("LOCKED", menu.mapName.Text);
		Assert.True(menu.description.btnUnlockMap.activeSelf);
	}

	[Fact]
	public void OnAndroidWithoutRemoveAdsOneInterstitialIsShown()
	{
		Application.platform = RuntimePlatform.Android;
		// The counter is read first so only its change matters: it rises by one on Android without
		// remove-ads, and not at all once isRemoveAds is 1.
		int shown = GoogleMobileAdsDemoScript.interstitial.timesShown;
		new Menu();
		Engine.Run(1.0f);
		Assert.Equal(shown + 1, GoogleMobileAdsDemoScript.interstitial.timesShown);

		Application.LoadLevel("Test");
		UserProfile.isRemoveAds = 1;
		new Menu();
		Engine.Run(1.0f);
		Assert.Equal(shown + 1, GoogleMobileAdsDemoScript.interstitial.timesShown);
	}
}

public class AchievementTests : GameTest
{
	[Fact]
	public void TheScreenCountsTowardsEachGoalAndIsSavedWhenClosed()
	{
		// kill_All 120 meets the 100 goal, shown capped as 100/100, and gives WARRIOR 120/500;
		// with every playerPrigun and playerSubgun entry at 1, the count is 15/15 and achievement
		// 15 is earned.
		UserProfile.kill_All = 120;
		System.Array.Fill(UserProfile.playerPrigun, 1);
		System.Array.Fill(UserProfile.playerSubgun, 1);
		Menu menu = new Menu();
		Engine.Frame();
		menu.buttons["Button Achievement"].Click();
		AchievementLabel screen = menu.achievementLabel;
		Assert.Equal(Language.CORPSEMAN_1, screen.lblCORPSEMAN_DES.Text);
		Assert.Equal("100/100", screen.lblNumberOfCORPSEMAN.Text);
		Assert.Equal("120/500", screen.lblNumberOfWARRIOR.Text);
		Assert.Equal(120, screen.prgWARRIOR.Value);
		Assert.Equal("15/15", screen.lblNumberOfNA.Text);
		Assert.Equal(1, UserProfile.playerAchievements[15]);
		Assert.True(menu.rewards[15].IsEnabled);

		// Leaving through btnMission writes the counters and achievement flags to PlayerPrefs.
		menu.achievementLabel.btnMission.Click();
		Assert.Equal(1, PlayerPrefs.GetInt("playerAchievements15", 0));
		Assert.Equal(120, PlayerPrefs.GetInt("kill_All", 0));
	}

	[Fact]
	public void AnEarnedRewardIsTakenOnceAnUnearnedOneStaysDisabledATakenOneIsHidden()
	{
		// Achievement 2 is earned with achievementsRewards 0, which marks its reward taken and
		// hides it; achievement 1 is unearned, so its reward stays disabled and clicking it pays
		// nothing.
		UserProfile.playerAchievements[0] = 1;
		UserProfile.playerAchievements[2] = 1;
		UserProfile.achievementsRewards[2] = 0;
		Menu menu = new Menu();
		Engine.Frame();
		menu.buttons["Button Achievement"].Click();
		Assert.False(menu.rewards[2].IsVisible);
		Assert.False(menu.rewards[1].IsEnabled);
		menu.rewards[1].Click();
		Assert.Equal(0, UserProfile.coin);

		// Taking reward 0 pays 100 coins, hides it and saves coin and achievementsRewards0 as 0; a
		// second click pays nothing more.
		menu.rewards[0].Click();
		Assert.Equal(100, UserProfile.coin);
		Assert.False(menu.rewards[0].IsVisible);
		Assert.Equal(100, PlayerPrefs.GetInt("coin", 0));
		Assert.Equal(0, PlayerPrefs.GetInt("achievementsRewards0", 1));
		menu.rewards[0].Click();
		Assert.Equal(100, UserProfile.coin);
	}
}
