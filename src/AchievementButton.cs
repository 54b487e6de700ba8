/*
 * Switches the menu between the mission, weapon and achievement panels, based on the clicked
 * control's name, or loads the Options scene through AutoFade.
 */
using UnityEngine;

public class AchievementButton : MonoBehaviour 
{
	public GameObject achievementScene;
	public GameObject chooseMapScene;
	public GameObject weaponShopScene;

	public void OnClick(dfControl control, dfMouseEventArgs mouseEvent)
	{
		// A name matching no branch leaves every panel as it is.
		if(control.name == "Button Mission"){
			achievementScene.SetActive(false);
			chooseMapScene.SetActive(true);
			weaponShopScene.SetActive(false);
		}
		else if(control.name == "Button Weapon"){
			achievementScene.SetActive(false);
			chooseMapScene.SetActive(false);
			weaponShopScene.SetActive(true);
		}	
		else if(control.name == "Button Setting"){
			AutoFade.LoadLevel("Options");
		}
	}
}
