/*
 * Calls LoadInterstitialAd on the AdmobAd instance each time this scene starts.
 */
using UnityEngine;

public class ShowAdMenu : MonoBehaviour {
	
	void Start() {
		AdmobAd.Instance().LoadInterstitialAd();	
	}
}
