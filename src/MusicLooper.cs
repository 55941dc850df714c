/*
 * Keeps one music object alive across scenes and plays or stops its audio as Globals.Sounds
 * changes. musiconce records whether it is playing, so Play and Stop each run once per change.
 */
using UnityEngine;

public class MusicLooper : MonoBehaviour {
	public int musiconce;
	
	void Awake () {
		// The count includes this object, so more than one means a copy already exists.
		if(GameObject.FindGameObjectsWithTag("Music").Length > 1) {
			Destroy(gameObject);
		}
		DontDestroyOnLoad(transform.gameObject);
	}
	void Update () {
		if(Globals.Sounds == 0 && musiconce == 0) {
			musiconce = 1;
			audio.Play();
		}
		if(Globals.Sounds == 1 && musiconce == 1) {
			musiconce = 0;
			audio.Stop();
		}
	}
}
