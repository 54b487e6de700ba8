/*
 * On its first frame, loads the level named by the static levelName.
 */
using UnityEngine;

public class LoadAsync : MonoBehaviour
{
	public static string levelName;
	public static bool isLoadById;

	void Start()
	{
		Application.LoadLevel(levelName);
	}
}
