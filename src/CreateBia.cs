/*
 * Spawns the bia prefab every timeCreate seconds. The timer does not run while its last copy
 * exists, while over five Bia-tagged objects exist, or once the player has won.
 */
using UnityEngine;

public class CreateBia : MonoBehaviour
{
	public GameObject bia;
	public float timeCreate;
	
	private float timer;
	private GameObject biaTmp = null;
	
	void Update()
	{
		if(GameObject.FindGameObjectsWithTag("Bia").Length > 5 || biaTmp != null || PlayerInfo.isWon)
		{
			return;
		}
		timer += Time.deltaTime;
		if(timer >= timeCreate)
		{
			biaTmp = Instantiate(bia, transform.position, transform.rotation) as GameObject;
			timer = 0.0f;
		}
	}
}
