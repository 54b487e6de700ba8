using UnityEngine;

public class ChimScript : MonoBehaviour {
		
	  private Camera cam;
	// Use this for initialization
	void Start () {
			cam = GameObject.FindGameObjectWithTag("MainCamera").camera;
		
	}
	
	// Update is called once per frame
	void Update () {
		// Movement stops while paused; the object is removed once it is over 100 pixels past the
		// left screen edge.
		if(Time.timeScale > 0)
		{
		transform.Translate(0f,0f,0.1f);
		if(cam.WorldToScreenPoint(transform.position).x < -100f)
		{
			Destroy(gameObject);
		}
		}
	}
}
