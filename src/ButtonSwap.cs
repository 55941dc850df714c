/*
 * At scene start it shows either the sign-in or the signed-in button, based on the login state.
 * Every frame after that it shows the sound-on or sound-off button that matches Globals.Sounds.
 */
using UnityEngine;

public class ButtonSwap : MonoBehaviour {
	public Transform SoundOn;
	public Transform SoundOff;
	public Transform GPSsignin;
	public Transform GPSsignedin;
	void Start () {
		if(GoogleGPGS.Instance().IsUserLoggedIn() == true) {
			GPSsignin.active = false;
			GPSsignedin.active = true;
		}
		if(GoogleGPGS.Instance().IsUserLoggedIn() == false) {
			GPSsignin.active = true;
			GPSsignedin.active = false;
		}
	
	}
	
	void Update () {
		// Sounds 0 means sound is on; any value other than 0 or 1 leaves both buttons as they
		// were.
		if(Globals.Sounds == 0) {
			SoundOn.active = true;
			SoundOff.active = false;
		}
		if(Globals.Sounds == 1) {
			SoundOn.active = false;
			SoundOff.active = true;
		}
	}
}
