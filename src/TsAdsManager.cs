using System;
using UnityEngine;
using UnityEngine.UI;

using GoogleMobileAds.Api;
using UnityEngine.Advertisements;
using ChartboostSDK;
/// <summary> 
/// Handles all the advertisement related stuff (UnityAds and AdMob Banner and Interstitial)
/// </summary>
public class TsAdsManager : MonoBehaviour {

	[Header("Google Ad Id's")]
    public string PSBannerID = string.Empty;


    [Space(8)]

	public string PSInterstitialID = string.Empty;


    [Space(8)]
    public string PSUnityID = string.Empty;

    [Space(20)]
    public string GooglePackage = string.Empty;

 

    [Space(8)]
    [Header("Apple Ad Id's")]
    public string APBannerID = string.Empty;


    [Space(8)]
    public string APInterstitialID = string.Empty;


    [Space(8)]
    public string APUnityID = string.Empty;

    [Space(8)]
    public string AppleURL = string.Empty;

    [Space(20)]
    public AMPosition BannerPosition;

	[Space(20)]
	public AccountName GameAccount;

	[Space(20)]
	public GameType GameGenre;

	public bool IOSBannerTest =false;

	/// <summary>
	/// Static copies of the settings, so the static ad methods can read them without a manager
	/// instance.
	/// </summary>
	private static string AMBannerLoc = null;
	private static string AMInterstitialLoc = null;
	private static string AndroidUnityIDLoc = null;
	private static string IOSUnityIDLoc = null;
	private static string AppleUrlLoc = null;
	private static string BannerPosLoc = null;
	private static string GooglePackageLoc = null;
	private static string AccountNameLoc = null;
	private static string GameGenreLoc = null;
	private static bool BannerTestLoc = false;

	/// <summary>
	/// Static, so it keeps its value across scene loads until the app exits.
	/// </summary>
	public static bool FirstTimeFlag = false;

	/// <summary>
	/// Shared by every manager instance rather than held per object.
	/// </summary>
	public static BannerView banner;
	public static InterstitialAd interstitial;


    void Start()
    {
#if UNITY_ANDROID
		AMBannerLoc = PSBannerID;
		AMInterstitialLoc = PSInterstitialID;
#elif UNITY_IPHONE
		AMBannerLoc = APBannerID;
		AMInterstitialLoc = APInterstitialID;
#endif
		AndroidUnityIDLoc = PSUnityID;
		IOSUnityIDLoc = APUnityID;
		AppleUrlLoc = AppleURL;
		BannerPosLoc = BannerPosition.ToString();
		GooglePackageLoc = GooglePackage;
		AccountNameLoc = GameAccount.ToString();
		GameGenreLoc = GameGenre.ToString();
		BannerTestLoc = IOSBannerTest;

		// The banner, Unity Ads and Chartboost are set up on the first entry only; the banner stays
		// across scene loads.
		if (!FirstTimeFlag) {
			FirstTimeFlag = true;
			InitializeAdmobBanner();
			InitializeUnityAds();
			InitializeChartboost();
		}
		InitializeAdmobInterstitial();
    }

	static void InitializeAdmobBanner()

    {
		banner = new BannerView(AMBannerLoc, AdSize.Banner, (AdPosition)Enum.Parse(typeof(AdPosition), BannerPosLoc));
		banner.LoadAd(createAdRequest());
    }

	public static void InitializeAdmobInterstitial()
	{
		interstitial = new InterstitialAd(AMInterstitialLoc);
		interstitial.LoadAd(createAdRequest());
	}

    public static void ShowAdmobInterstitial()
    {
		if (interstitial.IsLoaded()) {
			interstitial.Show();
		}
	}


	/// <summary>
	/// Creates the ad request.
	/// </summary>
	/// <returns>The ad request.</returns>
	static AdRequest createAdRequest(){

		// Only the "Game2D" genre tags requests for child-directed treatment; "Game3D" and any
		// other value get an untagged request.
		if(GameGenreLoc.Equals("Game2D")){
			return new AdRequest.Builder().TagForChildDirectedTreatment(true).Build();
		}else if(GameGenreLoc.Equals("Game3D")){
			return new AdRequest.Builder().Build();
		}else{
			return new AdRequest.Builder().Build();
		}
	}
	
	// *************** GOOGLE END ********************




	public static void VisibleAdmob()

	{

		banner.Show();

	}



	public static void HideAdmob()

	{

		// Expects banner to have been created before this is called.
		banner.Hide();

	}







// *************** UNITY START ********************


	/// <summary>
	/// Initializes the unity ads.
	/// </summary>
	public void InitializeUnityAds()

	{
#if UNITY_ANDROID
		Advertisement.Initialize(AndroidUnityIDLoc);
#elif UNITY_IPHONE
		Advertisement.Initialize(IOSUnityIDLoc);
#endif
	}




    /// <summary>
    /// Shows the Unity interstitial
    /// </summary>
	public static void ShowUnityAd()

	{
		if (Advertisement.IsReady()) {
			Advertisement.Show();
		}
	}





// *************** UNITY END ********************






// *************** CHARTBOOST START ********************





	void InitializeChartboost()

	{
		Chartboost.cacheInterstitial(CBLocation.Default);
	}





	public static void ShowChartboost()

	{
		if (Chartboost.hasInterstitial(CBLocation.Default)) {
			Chartboost.showInterstitial(CBLocation.Default);
		}
		Chartboost.cacheInterstitial(CBLocation.Default);
	}



// *************** CHARTBOOST END ********************








	public static void RateUs()

	{
#if UNITY_ANDROID
		Application.OpenURL("market://details?id=" + GooglePackageLoc);
#elif UNITY_IPHONE
		Application.OpenURL(AppleUrlLoc);
#endif
	}







	public static void LoadMoreFun()

	{
#if UNITY_ANDROID
		Application.OpenURL("market://search?q=pub:" + AccountNameLoc);
#elif UNITY_IPHONE
		Application.OpenURL("itms-apps://itunes.com/apps/" + AccountNameLoc);
#endif
	}
}
