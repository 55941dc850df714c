using UnityEngine;

public class ShowAnAd : MonoBehaviour {
	// every second new level you reach there will be an ad
	
	void Start() {
		Globals.AdCounter++;
		// AdCounter is a global, so it persists across scene loads and stays at 0 or 1 between
		// starts.
		if(Globals.AdCounter >= 2) {
			AdmobAd.Instance().LoadInterstitialAd();
			Globals.AdCounter = 0;
		}
	}
}
