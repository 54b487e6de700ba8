/*
 * Keeps only the character at index UserProfile.currentChar active and destroys all the others in
 * characterList, then destroys this manager object itself.
 */
using UnityEngine;

public class CharacterManager : MonoBehaviour
{
	public GameObject[] characterList;
	public GameObject xeZip;
	public GameObject xeZip1;
	
	void Awake()
	{
		for(int i = 0; i < characterList.Length; i++)
		{
			if(i == UserProfile.currentChar) 
			{
				characterList[i].SetActive(true);
				// Only on these two scenes: an xejeep value of 1 keeps xeZip1, and any other value
				// keeps xeZip; the unused vehicle is destroyed.
				if(Application.loadedLevelName == "Dust Dai" || Application.loadedLevelName == "China Dai")
				{
					if(UserProfile.xejeep == 1)
				   {
						xeZip1.SetActive(true);
						Destroy(xeZip);
					}
					else 
					{
						xeZip.SetActive(true);
						Destroy(xeZip1);
					}			
				}
			}
			else
			{
				Destroy(characterList[i]);
			}
		}
		Destroy(gameObject);
	}
}
