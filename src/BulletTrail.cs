using UnityEngine;

public class BulletTrail : MonoBehaviour
{
	public float speed = 100.0f;
	public float lifeTime = 0.5f;
	public float dist = 10000.0f;
	
	private float spawnTime;
	private Transform tr;
	
	// Use this for initialization
	void OnEnable()
	{
		tr = transform;
		spawnTime = Time.time;
	}
	
	// Update is called once per frame
	void Update()
	{
		tr.position += tr.forward * speed * Time.deltaTime;
		dist -= speed * Time.deltaTime;
		// Whichever limit comes first ends the trail: at speed 100 and lifeTime 0.5 it travels
		// about 50 units, far short of dist 10000.
		if (Time.time > spawnTime + lifeTime || dist < 0)
		{
			Destroy(gameObject);
		}
	}
}
