// Stand-ins for the outside services the scripts call: ads (GoogleMobileAdsDemoScript with its
// banner and interstitial), analytics (GoogleAnalytics), Facebook sharing (FacebookShare) and the
// screen fader (AutoFade). They show nothing: they log what they are asked and keep the state
// that the scripts read back.
using UnityEngine;

public class GoogleMobileAdsDemoScript : MonoBehaviour
{
	public static AdView bannerView = new AdView("banner");
	public static AdView interstitial = new AdView("interstitial");

	public void RequestInterstitial()
	{
		Debug.Log("Ads: interstitial requested");
		interstitial.loaded = true;
	}
}

public class AdView
{
	string kind;
	public bool loaded;
	public int timesShown;

	public AdView(string kind) { this.kind = kind; }

	public bool IsLoaded() { return loaded; }

	// An interstitial is used up once shown.
	public void Show()
	{
		Debug.Log("Ads: show " + kind);
		loaded = false;
		timesShown++;
	}

	public void Hide() { Debug.Log("Ads: hide " + kind); }
}

public class GoogleAnalytics
{
	public static void LogScreen(string title) { Debug.Log("Analytics: " + title); }
}

public class FacebookShare
{
	public static void postLinkToFacebook(string text) { Debug.Log("Facebook: " + text); }
}

public class AutoFade
{
	public static void LoadLevel(string level)
	{
		Debug.Log("AutoFade: " + level);
		Application.LoadLevel(level);
	}
}
