/*
 * Checks the game's ad and store calls through the lines they print. The menu and the decoration
 * step's buttons print store URLs. A banner is shown on the first frame and an interstitial on
 * entering scenes 1 and 2 but not scene 3. The "(child-directed)" tag appears only while the ads
 * manager's genre is left as the scene sets it.
 */
using UnityEngine;
using Xunit;

public class AdsTests : GameTest
{
	[Fact]
	public void RateUsAndMoreFunOpenTheStorePagesOfTheSceneSettings()
	{
		// Sixteen seconds lets the menu intro finish, so the rate and more-fun buttons are in
		// place to be tapped.
		Run("wait 16");
		Assert.Contains("url market://details?id=com.example.icecream", Run("tap BtnRate"));
		Assert.Contains("url market://search?q=pub:PublisherAccount", Run("tap BtnMoreFun"));

		Enter(5);
		Assert.Contains("url market://details?id=com.example.icecream", Run("tap RateBtn"));
	}

	[Fact]
	public void EachSceneEntryShowsTheInterstitialRequestedBeforeIt()
	{
		Assert.Contains("ad banner shown android-banner-id (child-directed)", Run("wait 0"));
		Application.LoadLevel(1);
		Assert.Contains("ad interstitial shown android-interstitial-id (child-directed)", Run("wait 0.1"));
		Assert.Contains("ad interstitial shown", Run("tap NextBtn", "wait 0.1"));

		Application.LoadLevel(3);
		// Scene 3 is entered without an interstitial line, unlike scenes 1 and 2.
		Assert.DoesNotContain("ad interstitial shown", Run("wait 0.1"));

		TsAdsManager.HideAdmob();
		Assert.EndsWith("ad banner hidden android-banner-id (child-directed)\n", Printed);
		TsAdsManager.VisibleAdmob();
		Assert.EndsWith("ad banner shown android-banner-id (child-directed)\n", Printed);
		TsAdsManager.ShowUnityAd();
		Assert.EndsWith("ad unity shown android-unity-id\n", Printed);
	}

	[Fact]
	public void OnlyGame2DAsksForChildDirectedAds()
	{
		Get<TsAdsManager>("TsAdsManager").GameGenre = GameType.Game3D;
		// The expected line ends at the newline, so this fails if a "(child-directed)" tag still
		// follows the id once the genre is Game3D.
		Assert.Contains("ad banner shown android-banner-id\n", Run("wait 0"));
		Application.LoadLevel(1);
		Assert.Contains("ad interstitial shown android-interstitial-id\n", Run("wait 0.1"));
	}
}
