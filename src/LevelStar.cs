/*
 * Each frame shows as many of the three star objects as the selected map's mapStars count.
 */
using UnityEngine;

public class LevelStar : MonoBehaviour 
{
	public dfCoverflow slide;
	public GameObject[] stars;
	
	void LateUpdate()
	{
		for(int i = 0; i < 3; i++)
		{
			if(i < UserProfile.mapStars[slide.selectedIndex])
			{
				stars[i].SetActive(true);
			}
			else stars[i].SetActive(false);
		}
	}
}
