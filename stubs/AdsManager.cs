// Stand-in of the ad networks: shows nothing, records what was asked for.
public static class AdsManager
{
	public static bool bannerShown;
	public static string lastInterstitial;
	public static void ShowBanner() => bannerShown = true;
	public static void HideBanner() => bannerShown = false;
	public static void ShowAdmobInterstitial() => lastInterstitial = "AdMob";
	public static void ShowStartAppInterstitial() => lastInterstitial = "StartApp";
	public static void ShowUnityAdmob() => lastInterstitial = "UnityAdmob";
}
