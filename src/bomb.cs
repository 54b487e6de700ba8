/*
 * On enable, builds a six-digit code and starts a 10-second counter. Each frame it checks
 * inputString against the code's prefix and ticks the counter while enter is false. It sets dead
 * on a wrong digit or a timeout.
 */
using UnityEngine;

public class Bomb : MonoBehaviour
{
	public dfLabel randomLabel;
	public dfLabel inputLabel;
	public dfLabel countDown;

	public static string inputString = string.Empty;
	public static string randomString = string.Empty;
	
	public static bool enter;
	public static bool dead;
	
	private float timer;
	private float timeCountdown;

	void OnEnable()
	{
		inputString = string.Empty;
		randomString = string.Empty;
		timeCountdown = 10.0f;
		for(int i = 0; i < 6; i++)
		{
			// The int overload yields digits 0 to 9.
			randomString += Random.Range(0, 10);
		}
		randomLabel.Text = randomString;
		countDown.Text = "TIME TO DEATH: " + timeCountdown;
		if(Application.platform == RuntimePlatform.Android && UserProfile.isRemoveAds == 0)
		GoogleMobileAdsDemoScript.bannerView.Show();

	}
	
	void Update()
	{
		if(!dead)
		{
			timer += Time.deltaTime;
		}
		inputLabel.Text = inputString;
		if(randomString.Substring(0, inputString.Length) != inputString && inputString.Length > 0)
		{
			inputString = string.Empty;
			dead = true;
		}
		if(timer >= 1.0f && !enter)
		{
			timeCountdown -= 1.0f;
			// Counting from 10, the tick after 0 gives -1, which is clamped to 0 and sets dead,
			// about 11 seconds in.
			if(timeCountdown < 0)
			{
				timeCountdown = 0.0f;
				dead = true;
			}
			countDown.Text = "TIME TO DEATH: " + timeCountdown;
			timer = 0.0f;
		}
	}
}
