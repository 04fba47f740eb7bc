/// <summary>
/// Where TsAdsManager places the AdMob banner. The names match GoogleMobileAds' AdPosition.
/// </summary>
public enum AMPosition
{
	Top,
	Bottom
}
