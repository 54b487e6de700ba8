/*
 * Keeps the player's profile in static fields: the static constructor loads them all from
 * PlayerPrefs the first time the class is used, and SaveAll writes them all back. Scalars use
 * their field name as the key; an array stores each element under its name plus its index, such as
 * mapStars0, mapStars1. Changes made to the fields stay in memory until SaveAll is called.
 */
using UnityEngine;

public class UserProfile
{
	public static int[] mapStars;
	public static int currentChar;
	public static int xejeep;
	public static int isRemoveAds;
	public static int lockMission;
	public static int isFirstTime;
	public static int coin;
	public static int[] playerAchievements;
	public static int[] achievementsRewards;
	public static int[] playerPrigun;
	public static int[] playerSubgun;
	public static int buy_all_guns;
	public static int kill_All;
	public static int kill_HE;
	public static int kill_Glock;
	public static int kill_Bom_disable;
	public static int kill_Pistol_All_Headshot;
	public static int kill_M249;
	public static int kill_AWP;
	public static int kill_M4A1;
	public static int kill_All_Headshot;
	public static int kill_AK47;
	public static int kill_3_ByOneHe;
	public static int kill_FL;
	public static int kill_FS;
	public static int win_round;
	public static int saved_Hostage;
	public static int currentMission;

	/// <summary>
	/// Runs once, before the first read or write of any static member, so no field is seen before
	/// it is loaded.
	/// </summary>
	static UserProfile()
	{
		Load();
	}

	// Each field starts from what was saved; a fresh profile is a first time with every reward
	// still to take and the rest 0.
	static void Load()
	{
		// The length follows LabelDescription.levelMap at load time: extra levels read as 0, and
		// saved keys past the end stay in PlayerPrefs unread.
		mapStars = LoadArray("mapStars", LabelDescription.levelMap.Length, 0);
		currentChar = PlayerPrefs.GetInt("currentChar", 0);
		xejeep = PlayerPrefs.GetInt("xejeep", 0);
		isRemoveAds = PlayerPrefs.GetInt("isRemoveAds", 0);
		lockMission = PlayerPrefs.GetInt("lockMission", 0);
		isFirstTime = PlayerPrefs.GetInt("isFirstTime", 1);
		coin = PlayerPrefs.GetInt("coin", 0);
		playerAchievements = LoadArray("playerAchievements", 20, 0);
		achievementsRewards = LoadArray("achievementsRewards", 20, 1);
		playerPrigun = LoadArray("playerPrigun", 10, 0);
		playerSubgun = LoadArray("playerSubgun", 5, 0);
		buy_all_guns = PlayerPrefs.GetInt("buy_all_guns", 0);
		kill_All = PlayerPrefs.GetInt("kill_All", 0);
		kill_HE = PlayerPrefs.GetInt("kill_HE", 0);
		kill_Glock = PlayerPrefs.GetInt("kill_Glock", 0);
		kill_Bom_disable = PlayerPrefs.GetInt("kill_Bom_disable", 0);
		kill_Pistol_All_Headshot = PlayerPrefs.GetInt("kill_Pistol_All_Headshot", 0);
		kill_M249 = PlayerPrefs.GetInt("kill_M249", 0);
		kill_AWP = PlayerPrefs.GetInt("kill_AWP", 0);
		kill_M4A1 = PlayerPrefs.GetInt("kill_M4A1", 0);
		kill_All_Headshot = PlayerPrefs.GetInt("kill_All_Headshot", 0);
		kill_AK47 = PlayerPrefs.GetInt("kill_AK47", 0);
		kill_3_ByOneHe = PlayerPrefs.GetInt("kill_3_ByOneHe", 0);
		kill_FL = PlayerPrefs.GetInt("kill_FL", 0);
		kill_FS = PlayerPrefs.GetInt("kill_FS", 0);
		win_round = PlayerPrefs.GetInt("win_round", 0);
		saved_Hostage = PlayerPrefs.GetInt("saved_Hostage", 0);
		currentMission = PlayerPrefs.GetInt("currentMission", 0);
	}

	/// <summary>
	/// With the file-backed PlayerPrefs, each SetInt rereads and rewrites the whole file, so a save
	/// makes one write per scalar and per array element.
	/// </summary>
	public static void SaveAll()
	{
		SaveArray("mapStars", mapStars);
		PlayerPrefs.SetInt("currentChar", currentChar);
		PlayerPrefs.SetInt("xejeep", xejeep);
		PlayerPrefs.SetInt("isRemoveAds", isRemoveAds);
		PlayerPrefs.SetInt("lockMission", lockMission);
		PlayerPrefs.SetInt("isFirstTime", isFirstTime);
		PlayerPrefs.SetInt("coin", coin);
		SaveArray("playerAchievements", playerAchievements);
		SaveArray("achievementsRewards", achievementsRewards);
		SaveArray("playerPrigun", playerPrigun);
		SaveArray("playerSubgun", playerSubgun);
		PlayerPrefs.SetInt("buy_all_guns", buy_all_guns);
		PlayerPrefs.SetInt("kill_All", kill_All);
		PlayerPrefs.SetInt("kill_HE", kill_HE);
		PlayerPrefs.SetInt("kill_Glock", kill_Glock);
		PlayerPrefs.SetInt("kill_Bom_disable", kill_Bom_disable);
		PlayerPrefs.SetInt("kill_Pistol_All_Headshot", kill_Pistol_All_Headshot);
		PlayerPrefs.SetInt("kill_M249", kill_M249);
		PlayerPrefs.SetInt("kill_AWP", kill_AWP);
		PlayerPrefs.SetInt("kill_M4A1", kill_M4A1);
		PlayerPrefs.SetInt("kill_All_Headshot", kill_All_Headshot);
		PlayerPrefs.SetInt("kill_AK47", kill_AK47);
		PlayerPrefs.SetInt("kill_3_ByOneHe", kill_3_ByOneHe);
		PlayerPrefs.SetInt("kill_FL", kill_FL);
		PlayerPrefs.SetInt("kill_FS", kill_FS);
		PlayerPrefs.SetInt("win_round", win_round);
		PlayerPrefs.SetInt("saved_Hostage", saved_Hostage);
		PlayerPrefs.SetInt("currentMission", currentMission);
	}

	/// <summary>
	/// Reads length keys, key0 to key(length-1), and a key never saved gives fresh; for example,
	/// LoadArray("playerSubgun", 5, 0) on a new profile reads playerSubgun0 to playerSubgun4 and
	/// returns five zeros.
	/// </summary>
	static int[] LoadArray(string key, int length, int fresh)
	{
		int[] values = new int[length];
		for(int i = 0; i < length; i++)
		{
			values[i] = PlayerPrefs.GetInt(key + i, fresh);
		}
		return values;
	}

	/// <summary>
	/// Writes one key per element of the current array, so the number of keys saved follows the
	/// array, not the length used when loading.
	/// </summary>
	static void SaveArray(string key, int[] values)
	{
		for(int i = 0; i < values.Length; i++)
		{
			PlayerPrefs.SetInt(key + i, values[i]);
		}
	}
}
