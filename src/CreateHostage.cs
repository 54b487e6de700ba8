/*
 * Spawns a hostage as a child of this spawner after a wait and hands it the waypoints. Spawning
 * pauses while any child exists or while the player's HP is 0.
 */
using UnityEngine;

public class CreateHostage : MonoBehaviour
{
	public GameObject hostage;
	public Transform[] waypoints;
	
	private PlayerInfo playerInfo;
	
	private float timer;
	public float timeCreate = 9.0f;
	
	void Start()
	{
		playerInfo = GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerInfo>();
	}
	
	void LateUpdate()
	{
		if(this.transform.childCount > 0 || playerInfo.HP == 0) return;
		
		timer += Time.deltaTime;
		if(timer >= timeCreate)
		{
			GameObject temp = Instantiate(hostage, transform.position, transform.rotation) as GameObject;
			temp.GetComponent<HostageSeekSteer>().waypoints = waypoints;
			temp.transform.parent = this.transform;
			timer = 0.0f;
			// The int overload gives a whole number from 8 to 19 seconds.
			timeCreate = Random.Range(8, 20);
		}
	}
}
