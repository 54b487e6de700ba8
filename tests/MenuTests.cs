using System;
using UnityEngine;
using Xunit;

public class MapSelectSetUpTests : GameTest
{
	[Fact]
	public void FirstRunOpensTheDailyPanelWithTextsFromLanguage()
	{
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
		PlayerPrefs.SetString("LastPlayDate", DateTime.Now.AddHours(-23).ToBinary().ToString());
		Menu menu = new Menu();
		Engine.Frame();
		Assert.True(menu.setLang.mainPanel.activeSelf);
		Assert.False(menu.setLang.dailyPanel.activeSelf);
	}
}
