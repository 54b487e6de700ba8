/*
 * Localizes the map chooser's buttons and labels at start. It then opens either the daily gift
 * panel or the main panel by comparing now with the date stored under LastPlayDate in PlayerPrefs.
 */
using UnityEngine;
using System;

public class ChooseMapSetLang : MonoBehaviour 
{
	public dfLabel lblRequri;
	public dfLabel lblUnlockMap;
	public dfLabel lblConfirm;
	public dfLabel lblQuestion;
	public dfButton btnPlay;
	public dfButton btnMission;
	public dfButton btnAchievement;
	public dfButton btnWeapon;
	public dfButton btnMoreGame;
	public dfButton btnYes;
	public dfButton btnNo;
	
	public GameObject mainPanel;
	public GameObject dailyPanel;
	public static DateTime currentDate;
	public static long temp;
	
	void Start()
	{
		btnPlay.Text = Language.PLAY;
		btnMission.Text = Language.MISSION;
		btnAchievement.Text = Language.ACHIEVEMENT;
		btnWeapon.Text = Language.WEAPONS;
		lblRequri.Text = Language.MISSIONREQUIREMENT;
		btnMoreGame.Text = Language.MOREGAME;
		lblUnlockMap.Text = Language.UNLOCKMAP;
		lblConfirm.Text = Language.CONFIRM_TITLE;
		lblQuestion.Text = Language.CONFIRM_QUESTION;
		btnYes.Text = Language.BUTTON_YES;
		btnNo.Text = Language.BUTTON_NO;
		// Shows the next mission number to unlock; with lockMission 0, the label gets " 2".
		lblUnlockMap.Text += " "+(UserProfile.lockMission+2);
		if(UserProfile.isFirstTime == 1)
		{
			currentDate = DateTime.Now;
			DailyGift.lastPlay = currentDate;
			mainPanel.SetActive(false);
			dailyPanel.SetActive(true);
			UserProfile.isFirstTime = 0;
			// The stored "0" reads back below as DateTime.FromBinary(0), far in the past, so the
			// 24-hour check also keeps the daily panel open on first run.
			PlayerPrefs.SetString("LastPlayDate", "0");
		}
		currentDate = DateTime.Now;
		// With no stored value the default is now, so the difference is about zero and the main
		// panel shows.
		temp = Convert.ToInt64(PlayerPrefs.GetString("LastPlayDate", DateTime.Now.ToBinary().ToString()));
		DailyGift.lastPlay = DateTime.FromBinary(temp);
		DailyGift.difference = currentDate - DailyGift.lastPlay;
		if(DailyGift.difference.TotalHours >= 24)
		{
			dailyPanel.SetActive(true);
			mainPanel.SetActive(false);
		}
		else mainPanel.SetActive(true);
	}
}
