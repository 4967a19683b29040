// Stand-in for the game's ad service (ad networks are not rebuilt here): it prints each ad asked for.
public static class AdManager {

	public static void showUnityAd () { System.Console.WriteLine("ad: Unity Ads"); }

	public static void showAdMob () { System.Console.WriteLine("ad: AdMob"); }
}
