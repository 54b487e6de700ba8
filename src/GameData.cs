public class GameData
{
	// Set once the interstitial of the current request has been shown.
	public static bool flagAds;
}
