// Stand-in for the AdmobAd plug-in: not the plug-in, only the call that src/ makes. It fetches
// no ad; it prints each interstitial that the game asks it to load.
using System;

public class AdmobAd {
	static AdmobAd instance = new AdmobAd();

	public static AdmobAd Instance() {
		return instance;
	}

	public void LoadInterstitialAd() {
		Console.WriteLine("interstitial loaded");
	}
}
