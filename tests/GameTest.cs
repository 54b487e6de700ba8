using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts on an empty scene and a fresh profile, read by UserProfile from empty
// PlayerPrefs as a first run would.
public abstract class GameTest
{
	protected GameTest()
	{
		Application.LoadLevel("Test");
		Application.platform = RuntimePlatform.LinuxPlayer;
		Time.timeScale = 1.0f;
		File.Delete(Path.Combine(System.AppContext.BaseDirectory, "PlayerPrefs.txt"));
		typeof(UserProfile).GetMethod("Load", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
		ChooseMapButtonClick.mapIndex = 0;
		LabelDescription.charIndex = 0;
		GameData.flagAds = false;
		PlayerInfo.isWon = false;
		Bomb.inputString = string.Empty;
		Bomb.randomString = string.Empty;
		Bomb.enter = false;
		Bomb.dead = false;
	}
}
