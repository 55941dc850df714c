/*
 * Initializes Unity Ads at scene start and shows an ad only if one reports ready in the same call.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class StartUpAds : MonoBehaviour {

	void Start() { 
		Advertisement.Initialize("UNITY_ADS_GAME_ID", true);
	if (Advertisement.isReady(string.Empty)) {Advertisement.Show(null, null);}
	}
}
