/*
 * Builds one level's bomb by hand and checks defusing, a wrong digit, the end of the countdown and
 * a restart. The keypad buttons are children of the panel, so their clicks bubble up to
 * BombButtonClick on the panel, which fills Bomb.inputString. The player and the zoom camera carry
 * the tags that the bomb scripts look them up by.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class BombTests : GameTest
{
	GameObject bombPanel;
	GameObject gameControlPanel;
	GameObject atomic;
	Dictionary<string, dfButton> keys = new Dictionary<string, dfButton>();
	PlayerInfo player;
	Camera zoomCamera;
	Bomb bomb;

	/// <summary>
	/// xUnit builds a new instance for each test, so each test starts with a freshly opened panel.
	/// </summary>
	public BombTests()
	{
		StartLevel();
	}

	// A level's bomb: the panel comes up after ActiveBomb's timer of 10 to 19 seconds.
	void StartLevel()
	{
		bombPanel = new GameObject("Bomb Panel");
		gameControlPanel = new GameObject("Game Control Panel");
		atomic = new GameObject("Atomic");
		player = new GameObject("Player") { tag = "Player" }.AddComponent<PlayerInfo>();
		zoomCamera = new GameObject("Zoom Camera") { tag = "ZoomCamera" }.AddComponent<Camera>();
		// Kept inactive so that Bomb wakes only when ActiveBomb shows the panel.
		bombPanel.SetActive(false);
		atomic.SetActive(false);
		bomb = bombPanel.AddComponent<Bomb>();
		Engine.Fill(bomb);
		bombPanel.AddComponent<BombButtonClick>();
		foreach(string key in new[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9", "Enter" })
		{
			GameObject button = new GameObject("Button " + key);
			button.transform.parent = bombPanel.transform;
			keys[key] = button.AddComponent<dfButton>();
		}
		ActiveBomb activeBomb = new GameObject("Active Bomb").AddComponent<ActiveBomb>();
		activeBomb.bombPanel = bombPanel;
		activeBomb.gameControlPanel = gameControlPanel;
		activeBomb.atomic = atomic;

		// 9.9 s is 495 frames, under the 10 s minimum; up to 500 more frames reach 19.9 s, past
		// the 19 s maximum.
		Engine.Run(9.9f);
		Assert.False(bombPanel.activeSelf);
		for(int frame = 0; frame < 500 && !bombPanel.activeSelf; frame++) Engine.Frame();
		Assert.True(bombPanel.activeSelf);
		Assert.False(gameControlPanel.activeSelf);
		Assert.False(zoomCamera.enabled);
		Assert.Matches("^[0-9]{6}$", Bomb.randomString);
		Assert.Equal(Bomb.randomString, bomb.randomLabel.Text);
	}

	[Fact]
	public void TheRightCodeAndEnterDefuseIt()
	{
		foreach(char digit in Bomb.randomString) keys[digit.ToString()].Click();
		keys["Enter"].Click();
		Engine.Frame();
		Assert.Equal(1, player.DisableBom);
		Assert.False(bombPanel.activeSelf);
		Assert.True(gameControlPanel.activeSelf);
		Assert.True(zoomCamera.enabled);
		Assert.Equal(100, player.HP);
		// HP still at 100 after 15 more seconds shows that a defused bomb's countdown no longer
		// kills.
		Engine.Run(15.0f);
		Assert.Equal(100, player.HP);
	}

	[Fact]
	public void AWrongDigitKills()
	{
		// Any digit other than the code's first makes the first press wrong.
		keys[Bomb.randomString[0] == '0' ? "1" : "0"].Click();
		Engine.Frame();
		Assert.Equal(0, player.HP);
		Assert.True(atomic.activeSelf);
		Assert.False(bombPanel.activeSelf);
	}

	[Fact]
	public void TheEndOfTheCountdownKills()
	{
		// HP is still 100 after 9 s and 0 by 12 s, so the countdown ends between the two.
		Engine.Run(9.0f);
		Assert.Equal(100, player.HP);
		Engine.Run(3.0f);
		Assert.Equal(0, player.HP);
		Assert.True(atomic.activeSelf);
	}

	[Fact]
	public void ARestartedLevelShowsANewSixDigitCode()
	{
		// LoadLevel ends every object, so StartLevel builds a second bomb and checks its code
		// again.
		Application.LoadLevel("Test");
		StartLevel();
	}
}
