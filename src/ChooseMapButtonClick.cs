/*
 * Handles the map chooser's buttons and keeps the static mapIndex in step with the coverflow.
 * Update copies the slide's selection into mapIndex every frame. Next and Prev move it within the
 * map tables, and Play starts the chosen mission through the Loading scene. The other buttons
 * switch panels, open options, post a share or open an external page.
 */
using UnityEngine;

public class ChooseMapButtonClick : MonoBehaviour 
{
	public static int mapIndex = 0;
	public GameObject achievementScene;
	public GameObject chooseMapScene;
	public GameObject weaponShopScene;
	public dfLabel nameLabel;
	public dfLabel lblStt;
	public dfCoverflow slide;
		
	
	void Start()
	{
		// Without a name label, this instance only tracks the slide and handles clicks, skipping
		// the initial text and selection.
		if(nameLabel == null)
		{
			return;
		}
		nameLabel.Text = LabelDescription.mapText[mapIndex];
		slide.selectedIndex = UserProfile.lockMission;
	}
	
	void Update()
	{
		if(slide)
		{
		mapIndex = slide.selectedIndex;
			if(lblStt)
			{
				lblStt.Text = (mapIndex + 1).ToString();
			}
		}
	}
	
	public void OnClick(dfControl control, dfMouseEventArgs mouseEvent)
	{
		if(control.name == "Button Next")
		{
			// Next advances only while mapIndex is at most lockMission, so it can reach one slot
			// past the last unlocked one. With lockMission 2, index 2 moves to 3, but 3 stays at
			// 3.
			if(mapIndex <= UserProfile.lockMission)
			mapIndex++;
			// Clamps at the last table entry (27 for the 28 maps) and returns without moving the
			// slide.
			if(mapIndex >= LabelDescription.levelMap.Length) 
			{
				mapIndex = LabelDescription.levelMap.Length - 1;
				return;
			}
			slide.selectedIndex = mapIndex;
			nameLabel.Text = LabelDescription.mapText[mapIndex];
			LabelDescription.charIndex = 0;
		}
		else if(control.name == "Button Prev")
		{
			mapIndex--;
			if(mapIndex < 0)
			{
				mapIndex = 0;
				return;
			}
			slide.selectedIndex = mapIndex;
			nameLabel.Text = LabelDescription.mapText[mapIndex];
			LabelDescription.charIndex = 0;
		}
		else if(control.name == "Button Play")
		{
			// Locked slots cannot be played; otherwise LoadAsync receives the scene name before
			// the Loading scene opens.
			if(slide.selectedIndex > UserProfile.lockMission) return;
			GoogleAnalytics.LogScreen("PlayLevel: " + mapIndex + " - " + LabelDescription.mapText[mapIndex]);
			UserProfile.currentMission = mapIndex;
			LoadAsync.levelName = LabelDescription.levelMap[mapIndex];
			LoadAsync.isLoadById = false;
			Application.LoadLevel("Loading");
		}
		else if(control.name == "Button Achievement")
		{
			achievementScene.SetActive(true);
			chooseMapScene.SetActive(false);
			weaponShopScene.SetActive(false);
		}
		else if(control.name == "Button Weapon")
		{
			achievementScene.SetActive(false);
			chooseMapScene.SetActive(false);
			weaponShopScene.SetActive(true);
		}
		else if(control.name == "Button Setting")
		{
			AutoFade.LoadLevel("Options");
		}
		else if(control.name == "Button Facebook")
		{
			if(Application.platform == RuntimePlatform.Android)
			{
				FacebookShare.postLinkToFacebook("Modern World War, Game hot Android");	
			}			
		}
		else if(control.name == "Button More")
		{
			Application.OpenURL("http://games-studio.example/");
		}
	}
}
