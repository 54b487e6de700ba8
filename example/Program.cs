// The start: plays the engine's part on the stand-ins in stubs/. It builds the map-select menu as
// its scene would, runs it and clicks through it; when the Loading scene is asked for, it builds
// that scene and prints the level that LoadAsync loads. The profile lives in PlayerPrefs.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

// Building the menu also adds the ad and billing objects, which are active at once, so any Awake
// and OnEnable they define run inside the constructor.
Menu menu = new Menu();
// Run(3.0f) is 150 frames of 0.02 s; the first of them calls Start on each running behaviour,
// before any Update.
Engine.Run(3.0f);
menu.Print();
// A click calls OnClick on the button's own object, then on Choose Map and then on Menu, so
// ChooseMapButtonClick on Choose Map receives it.
menu.buttons["Button Next"].Click();
Engine.Run(3.0f);
menu.Print();
menu.buttons["Button Prev"].Click();
// Only a load of the Loading level leads on to building it, so the level name is checked first.
menu.buttons["Button Play"].Click();
// Application.LoadLevel has already ended every scene object, the menu included, so the Loading
// scene is built from nothing.
if(Application.loadedLevelName == "Loading")
{
	new GameObject("Loading").AddComponent<LoadAsync>();
	// One frame runs LoadAsync.Start, which loads LoadAsync.levelName and records it in
	// loadedLevelName.
	Engine.Frame();
	Console.WriteLine("Loaded level: " + Application.loadedLevelName);
}

// The map-select scene: the objects the scripts look up, the panels and the controls they hold.
public class Menu
{
	/// <summary>
	/// There is one reward button per name, in this order: the name at index i gets indexReward i,
	/// so the 20 names match in count UserProfile's 20-element achievement arrays.
	/// </summary>
	public static string[] rewardNames = { "BODYBAGGER", "CORPSEMAN", "WARRIOR", "GOW", "HE", "GLOCK18", "DEMOLITION", "PISTOL", "M249", "AWP", "M4A1", "BSZ", "AK47", "TTHW", "BA", "NA", "PM", "CD", "THB", "FIVESEVEN" };
	public Dictionary<string, dfButton> buttons = new Dictionary<string, dfButton>();
	public List<dfButton> rewards = new List<dfButton>();
	public GameObject chooseMap;
	public GameObject achievements;
	public GameObject weaponShop;
	public dfLabel mapName;
	public dfLabel briefing;
	public ChooseMapSetLang setLang;
	public ChooseMapButtonClick picker;
	public LabelDescription description;
	public LevelStar levelStar;
	public AchievementLabel achievementLabel;

	public Menu()
	{
		new GameObject("Admob") { tag = "Admob" }.AddComponent<GoogleMobileAdsDemoScript>();
		new GameObject("Billing").AddComponent<OpenIABTest>();
		GameObject root = new GameObject("Menu");
		// The root stays inactive while it is built: AddComponent wakes a behaviour only on an
		// active object, so every field below is wired before any Awake or OnEnable runs when the
		// root is switched on at the end.
		root.SetActive(false);
		chooseMap = Child("Choose Map", root);
		achievements = Child("Achievement", root);
		weaponShop = Child("Weapon Shop", root);
		// These two panels switch themselves off, so activating the root wakes only Choose Map's
		// behaviours; theirs wake when the panels are shown.
		achievements.SetActive(false);
		weaponShop.SetActive(false);

		dfCoverflow slide = Child("Coverflow", chooseMap).AddComponent<dfCoverflow>();
		mapName = Child("Map Name", chooseMap).AddComponent<dfLabel>();
		foreach(string name in new[] { "Button Next", "Button Prev", "Button Play", "Button Achievement", "Button Weapon", "Button Setting", "Button More" })
		{
			buttons[name] = Child(name, chooseMap).AddComponent<dfButton>();
		}
		setLang = chooseMap.AddComponent<ChooseMapSetLang>();
		// Fields set here are kept, because Engine.Fill gives a fresh child control only to public
		// fields that are still null.
		setLang.btnPlay = buttons["Button Play"];
		setLang.btnAchievement = buttons["Button Achievement"];
		setLang.btnWeapon = buttons["Button Weapon"];
		setLang.btnMoreGame = buttons["Button More"];
		Engine.Fill(setLang);
		// dailyPanel exists only after Fill, so this is the earliest point at which it can be
		// hidden.
		setLang.dailyPanel.SetActive(false);
		picker = chooseMap.AddComponent<ChooseMapButtonClick>();
		picker.achievementScene = achievements;
		picker.chooseMapScene = chooseMap;
		picker.weaponShopScene = weaponShop;
		picker.nameLabel = mapName;
		picker.slide = slide;
		Engine.Fill(picker);
		GameObject briefingObject = Child("Briefing", chooseMap);
		briefing = briefingObject.AddComponent<dfLabel>();
		description = briefingObject.AddComponent<LabelDescription>();
		description.slide = slide;
		description.lblMapname = mapName;
		Engine.Fill(description);
		levelStar = chooseMap.AddComponent<LevelStar>();
		levelStar.slide = slide;
		levelStar.stars = new[] { Child("Star 1", chooseMap), Child("Star 2", chooseMap), Child("Star 3", chooseMap) };

		achievementLabel = achievements.AddComponent<AchievementLabel>();
		achievementLabel.btnMission = Child("Button Mission", achievements).AddComponent<dfButton>();
		achievementLabel.btnWeapon = Child("Button Weapon", achievements).AddComponent<dfButton>();
		achievementLabel.btnAchievement = Child("Button Achievement", achievements).AddComponent<dfButton>();
		Engine.Fill(achievementLabel);
		AchievementButton tabs = achievements.AddComponent<AchievementButton>();
		tabs.achievementScene = achievements;
		tabs.chooseMapScene = chooseMap;
		tabs.weaponShopScene = weaponShop;
		for(int i = 0; i < rewardNames.Length; i++)
		{
			dfButton reward = Child("Get Button " + rewardNames[i], achievements).AddComponent<dfButton>();
			// Disabled, so Click on a reward does nothing until something enables it.
			reward.IsEnabled = false;
			reward.gameObject.AddComponent<AchievementReward>().indexReward = i;
			rewards.Add(reward);
		}
		root.SetActive(true);
	}

	/// <summary>
	/// Parenting ties the child's activeInHierarchy to its parent's and lets clicks bubble up to
	/// the parent.
	/// </summary>
	static GameObject Child(string name, GameObject parent)
	{
		GameObject child = new GameObject(name);
		child.transform.parent = parent.transform;
		return child;
	}

	public void Print()
	{
		// Uses activeInHierarchy, not activeSelf, so a panel under an inactive parent counts as
		// off.
		GameObject[] panels = { chooseMap, achievements, weaponShop, setLang.mainPanel, setLang.dailyPanel };
		Console.WriteLine("Panels on: " + string.Join(", ", panels.Where(panel => panel.activeInHierarchy).Select(panel => panel.name)));
		// lblStt, lblUnlockMap and btnUnlockMap are not set in the constructor; they are the
		// controls that Engine.Fill created.
		Console.WriteLine("Map " + picker.lblStt.Text + ": " + mapName.Text + ", stars: " + levelStar.stars.Count(star => star.activeSelf));
		Console.WriteLine("Briefing: " + briefing.Text);
		Console.WriteLine(setLang.lblUnlockMap.Text + (description.btnUnlockMap.activeSelf ? ", unlock button shown" : string.Empty));
	}
}
