/*
 * Drives the briefing panel of the map chooser and holds the parallel per-map tables. It types the
 * selected map's localized description into its label one character at a time while cycling a
 * speaker sprite. Maps past UserProfile.lockMission get a locked message instead. On Android,
 * unless ads were removed, it requests an interstitial on each start or activation and shows it
 * once loaded. Start fills the levelDes fields that Update reads every frame.
 */
using UnityEngine;

public class LabelDescription : MonoBehaviour 
{
	public dfSprite animSprite;
	/// <summary>
	/// Static; ChooseMapButtonClick sets it to 0 when paging maps, which moves typing back to the
	/// first character index.
	/// </summary>
	public static int charIndex = 0;
	/// <summary>
	/// Parallel tables indexed by map slot, 28 entries each: mapText holds display names and
	/// levelMap the scene loaded, so one scene serves several slots (slots 0 and 1 both load Dust).
	/// Keep them equal in length, since ChooseMapButtonClick clamps to levelMap.Length.
	/// </summary>
	public static string[] mapName = {    "m1", "m1", "m6", "m7", "m9", "m4", "m2", "m3", "m3", "m6", "m2", "m5", "m8", "m4", "m6", "m5", "m3", "m7", "m2", "m6", "m4", "m9", "m5", "m7", "m6", "m2", "m4", "m9"};
	public static string[] mapText = {"DUST"  , "DUST", "TRAIN" , "HABOR" , "CHINA 2", "LEARN", "FOREST", "CHINA", "CHINA", "TRAIN", "FOREST", "PORT" , "DUST 2", "LEARN", "TRAIN", "PORT", "CHINA", "HABOR", "FOREST", "TRAIN", "LEARN", "CHINA 2", "PORT", "HABOR", "TRAIN", "FOREST", "LEARN" , "CHINA 2"};
	public static string[] levelMap = {  "Dust"  , "Dust", "Train" , "Habor" , "China Dai", "TapBan", "Rung", "China", "China", "Train", "Rung", "BenCang" , "Dust Dai", "TapBan", "Train", "BenCang", "China", "Habor", "Rung", "Train", "TapBan", "China Dai", "BenCang", "Habor", "Train", "Rung", "TapBan" , "China Dai"};
	public dfCoverflow slide;
	public dfLabel lblMapname;
	public GameObject btnUnlockMap;
	
	private GoogleMobileAdsDemoScript admob;
	

	string levelDes1 ;
	string levelDes2 ;
	string levelDes3 ;
	string levelDes4 ;
	string levelDes5 ;
	string levelDes6 ;
	string levelDes7 ;
	string levelDes8 ;
	string levelDes9 ;
	string levelDes10 ;
	string levelDes11 ;
	string levelDes12 ;
	string levelDes13 ;
	string levelDes14 ;
	string levelDes15 ;
	string levelDes16 ;
	string levelDes17 ;
	string levelDes18 ;
	string levelDes19 ;
	string levelDes20 ;
	string levelDes21 ;
	string levelDes22 ;
	string levelDes23 ;
	string levelDes24 ;
	string levelDes25 ;
	string levelDes26 ;
	string levelDes27 ;
	string levelDes28 ;

	private dfLabel lblDes;
	private string typedText;
	private char[] arrString;
	private float timer;
	private float timerAnim;
	private int briefingIndex;
	
	void Awake()
	{
		// Awake runs before OnEnable, so admob is set by the time OnEnable requests an ad; an
		// object tagged Admob must exist in the scene.
		admob = GameObject.FindGameObjectWithTag("Admob").GetComponent<GoogleMobileAdsDemoScript>();
	}
	
	void Start()
	{
		GoogleAnalytics.LogScreen("ChooseMap Screen");
		// With a time scale of 0, deltaTime would be 0 and the typing below would never advance.
		Time.timeScale = 1.0f;
		lblDes = GetComponent<dfLabel>();
		// Remembers which slot the current typing belongs to, so Update can restart it when the
		// slide moves.
		briefingIndex = slide.selectedIndex;
		levelDes1 = Language.Level1;
		levelDes2 = Language.Level2;
		levelDes3 = Language.Level3;
		levelDes4 = Language.Level4;
		levelDes5 = Language.Level5;
		levelDes6 = Language.Level6;
		levelDes7 = Language.Level7;
		levelDes8 = Language.Level8;
		levelDes9 = Language.Level9;
		levelDes10 = Language.Level10;
		levelDes11 = Language.Level11;
		levelDes12 = Language.Level12;
		levelDes13 = Language.Level13;
		levelDes14 = Language.Level14;
		levelDes15 = Language.Level15;
		levelDes16 = Language.Level16;
		levelDes17 = Language.Level17;
		levelDes18 = Language.Level18;
		levelDes19 = Language.Level19;
		levelDes20 = Language.Level20;
		levelDes21 = Language.Level21;
		levelDes22 = Language.Level22;
		levelDes23 = Language.Level23;
		levelDes24 = Language.Level24;
		levelDes25 = Language.Level25;
		levelDes26 = Language.Level26;
		levelDes27 = Language.Level27;
		levelDes28 = Language.Level28;
		
		// Slots 0 to 27 map to levelDes1 to levelDes28; any other index falls back to levelDes1.
		switch(slide.selectedIndex)
		{
			case 0 : arrString = levelDes1.ToCharArray(); break;
			case 1 : arrString = levelDes2.ToCharArray(); break;
			case 2 : arrString = levelDes3.ToCharArray(); break;
			case 3 : arrString = levelDes4.ToCharArray(); break;
			case 4 : arrString = levelDes5.ToCharArray(); break;
			case 5 : arrString = levelDes6.ToCharArray(); break;
			case 6 : arrString = levelDes7.ToCharArray(); break;
			case 7 : arrString = levelDes8.ToCharArray(); break;
			case 8 : arrString = levelDes9.ToCharArray(); break;
			case 9 : arrString = levelDes10.ToCharArray(); break;
			case 10 : arrString = levelDes11.ToCharArray(); break;
			case 11 : arrString = levelDes12.ToCharArray(); break;
			case 12 : arrString = levelDes13.ToCharArray(); break;
			case 13 : arrString = levelDes14.ToCharArray(); break;
			case 14 : arrString = levelDes15.ToCharArray(); break;
			case 15 : arrString = levelDes16.ToCharArray(); break;
			case 16 : arrString = levelDes17.ToCharArray(); break;
			case 17 : arrString = levelDes18.ToCharArray(); break;
			case 18 : arrString = levelDes19.ToCharArray(); break;
			case 19 : arrString = levelDes20.ToCharArray(); break;			
			case 20 : arrString = levelDes21.ToCharArray(); break;
			case 21 : arrString = levelDes22.ToCharArray(); break;
			case 22 : arrString = levelDes23.ToCharArray(); break;
			case 23 : arrString = levelDes24.ToCharArray(); break;
			case 24 : arrString = levelDes25.ToCharArray(); break;
			case 25 : arrString = levelDes26.ToCharArray(); break;
			case 26 : arrString = levelDes27.ToCharArray(); break;
			case 27 : arrString = levelDes28.ToCharArray(); break;
			default : arrString = levelDes1.ToCharArray(); break;
		}
		
		timer = 0.0f;
		timerAnim = 0.0f;
		charIndex = 0;
		// Clearing flagAds lets Update show the requested interstitial once it has loaded.
		if(UserProfile.isRemoveAds == 0 && Application.platform == RuntimePlatform.Android)
		{
			admob.RequestInterstitial();
			GameData.flagAds = false;
		}
	}
	
	void OnEnable()
	{
		if(UserProfile.isRemoveAds == 0 && Application.platform == RuntimePlatform.Android)
		{
			admob.RequestInterstitial();
			GameData.flagAds = false;
		}
	}
	
	void LateUpdate()
	{
		// Hides the banner every frame, so a banner shown elsewhere stays hidden while this screen
		// runs.
		if(Application.platform == RuntimePlatform.Android)
		GoogleMobileAdsDemoScript.bannerView.Hide();
	}
	
	void Update()
	{
		// Shows the interstitial at most once per request, because flagAds stays true until the
		// next Start or OnEnable clears it.
		if(UserProfile.isRemoveAds == 0 && Application.platform == RuntimePlatform.Android && !GameData.flagAds && GoogleMobileAdsDemoScript.interstitial.IsLoaded())
		{
			GoogleMobileAdsDemoScript.interstitial.Show();
			GameData.flagAds = true;
		}
		
		// Slots past the last unlocked mission show the lock text and unlock button. The typing
		// state is cleared, so the description types from the start when an unlocked slot is shown
		// again.
		if(slide.selectedIndex > UserProfile.lockMission)
		{
			lblDes.Text = Language.MAPLOCK;
			btnUnlockMap.SetActive(true);
			if(Language.isEnglish)
			lblMapname.Text = "LOCKED";
			else lblMapname.Text = "KHÓA";
			typedText = string.Empty;
			timer = 0.0f;
			timerAnim = 0.0f;
			charIndex = 0;
			return;
		}
		btnUnlockMap.SetActive(false);
		lblMapname.Text = mapText[slide.selectedIndex];
		// When the slide moves to a different unlocked slot, this clears the label and typing
		// state so the new description starts fresh.
		if(briefingIndex != slide.selectedIndex)
		{
			lblDes.Text = string.Empty;
			typedText = string.Empty;
			timer = 0.0f;
			timerAnim = 0.0f;
			charIndex = 0;
			briefingIndex = slide.selectedIndex;
		}
		// Typing is done once every character is shown; an empty description finishes at once,
		// because its length equals the reset index 0.
		if(charIndex == arrString.Length)
		{
			animSprite.SpriteName = "tell1";
			return;
		}
		
		
		// Reloads the current slot's text every frame, since the arrString set in Start may belong
		// to an earlier selection.
		switch(slide.selectedIndex)
		{
			case 0 : arrString = levelDes1.ToCharArray(); break;
			case 1 : arrString = levelDes2.ToCharArray(); break;
			case 2 : arrString = levelDes3.ToCharArray(); break;
			case 3 : arrString = levelDes4.ToCharArray(); break;
			case 4 : arrString = levelDes5.ToCharArray(); break;
			case 5 : arrString = levelDes6.ToCharArray(); break;
			case 6 : arrString = levelDes7.ToCharArray(); break;
			case 7 : arrString = levelDes8.ToCharArray(); break;
			case 8 : arrString = levelDes9.ToCharArray(); break;
			case 9 : arrString = levelDes10.ToCharArray(); break;
			case 10 : arrString = levelDes11.ToCharArray(); break;
			case 11 : arrString = levelDes12.ToCharArray(); break;
			case 12 : arrString = levelDes13.ToCharArray(); break;
			case 13 : arrString = levelDes14.ToCharArray(); break;
			case 14 : arrString = levelDes15.ToCharArray(); break;
			case 15 : arrString = levelDes16.ToCharArray(); break;
			case 16 : arrString = levelDes17.ToCharArray(); break;
			case 17 : arrString = levelDes18.ToCharArray(); break;
			case 18 : arrString = levelDes19.ToCharArray(); break;
			case 19 : arrString = levelDes20.ToCharArray(); break;			
			case 20 : arrString = levelDes21.ToCharArray(); break;
			case 21 : arrString = levelDes22.ToCharArray(); break;
			case 22 : arrString = levelDes23.ToCharArray(); break;
			case 23 : arrString = levelDes24.ToCharArray(); break;
			case 24 : arrString = levelDes25.ToCharArray(); break;
			case 25 : arrString = levelDes26.ToCharArray(); break;
			case 26 : arrString = levelDes27.ToCharArray(); break;
			case 27 : arrString = levelDes28.ToCharArray(); break;
			default : arrString = levelDes1.ToCharArray(); break;
		}
		
		timer += Time.deltaTime;
		timerAnim += Time.deltaTime;
		// Adds at most one character per frame once 0.02 s have passed. At 60 frames per second
		// (about 0.017 s each), a character appears every second frame.
		if(timer >= 0.02f)
		{
			typedText += arrString[charIndex];
			lblDes.Text = typedText;
			charIndex ++;
			timer = 0.0f;
		}
		// The speaker runs a 0.24 s cycle: tell2 from 0.08 s, then tell3 from 0.16 s (the later
		// check overrides), then tell2 again as the cycle restarts at 0.24 s. Once typing ends,
		// tell1 is shown.
		if(timerAnim >= 0.08f)
		{
			animSprite.SpriteName = "tell2";
		}
		if(timerAnim >= 0.16f)
		{
			animSprite.SpriteName = "tell3";
		}
		if(timerAnim >= 0.24f)
		{
			animSprite.SpriteName = "tell2";
			timerAnim = 0.0f;
		}
	}
}
