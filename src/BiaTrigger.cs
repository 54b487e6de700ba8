/*
 * Destroys any object whose collider enters this object's trigger volume.
 */
using UnityEngine;

public class BiaTrigger : MonoBehaviour 
{
	void OnTriggerEnter(Collider other)
	{
		Destroy(other.gameObject);
	}
}
