/*
 * Runs a play session. At start it picks one of six colour schemes for the path pieces. Each frame
 * it copies the score into the texts and raises Globals.ShipSpeed at fixed score steps, and it
 * starts the GameEnd coroutine once Globals.GameOver turns 1. GameEnd saves a new best score and,
 * a second later, either offers a continue, goes to GameOver, or hides the offer after a continue.
 * The once, OneContinue and endonce fields are per-instance latches, so they return to 0 whenever
 * the scene reloads.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class GameManager : MonoBehaviour {
	// this handles the score text, color, how fast hte ship is and
	// the intro into the game over screen where the user can continue.
	
	public Text Score;
	public Text ScoreShadow;
	/// <summary>
	/// Step reached in the speed-up ladder; each rule fires only while once holds the previous
	/// step, so steps apply in order and at most once each.
	/// </summary>
	public int once;
	public Transform Path1;
	public Transform Path3;
	public Transform PathMinus3;
	public Transform Path2;
	public Transform PathMinus2;
	/// <summary>
	/// Each scheme pairs a main material for Path1, Path3 and PathMinus3 with its s material for
	/// Path2 and PathMinus2.
	/// </summary>
	public Material Mat1;
	public Material Mat1s;
	
	public Material Mat2;
	public Material Mat2s;
	
	public Material Mat3;
	public Material Mat3s;
	
	public Material Mat4;
	public Material Mat4s;
	
	public Material Mat5;
	public Material Mat5s;
	
	public Material Mat6;
	public Material Mat6s;
	public int MatNumber;
	
	public Transform ContinueFont;
	public Transform ContinueShadow;
	public Transform WatchButton;
	public Transform NoButton;
	/// <summary>
	/// Set to 1 when the continue offer is shown; as a scene field it is back to 0 after WatchVideo
	/// reloads the scene.
	/// </summary>
	public int OneContinue;
	public int endonce;
	
	void Start () {
		// Integer Random.Range excludes the upper bound, so MatNumber is 0 to 5, one value per
		// scheme below.
		MatNumber = Random.Range(0,6);
		
		if(MatNumber == 0) {
			Path1.renderer.material = Mat1;
			Path3.renderer.material = Mat1;
			PathMinus3.renderer.material = Mat1;
			Path2.renderer.material = Mat1s;
			PathMinus2.renderer.material = Mat1s;
		}
		if(MatNumber == 1) {
			Path1.renderer.material = Mat2;
			Path3.renderer.material = Mat2;
			PathMinus3.renderer.material = Mat2;
			Path2.renderer.material = Mat2s;
			PathMinus2.renderer.material = Mat2s;
		}
		if(MatNumber == 2) {
			Path1.renderer.material = Mat3;
			Path3.renderer.material = Mat3;
			PathMinus3.renderer.material = Mat3;
			Path2.renderer.material = Mat3s;
			PathMinus2.renderer.material = Mat3s;
		}
		if(MatNumber == 3) {
			Path1.renderer.material = Mat4;
			Path3.renderer.material = Mat4;
			PathMinus3.renderer.material = Mat4;
			Path2.renderer.material = Mat4s;
			PathMinus2.renderer.material = Mat4s;
		}
		if(MatNumber == 4) {
			Path1.renderer.material = Mat5;
			Path3.renderer.material = Mat5;
			PathMinus3.renderer.material = Mat5;
			Path2.renderer.material = Mat5s;
			PathMinus2.renderer.material = Mat5s;
		}
		if(MatNumber == 5) {
			Path1.renderer.material = Mat6;
			Path3.renderer.material = Mat6;
			PathMinus3.renderer.material = Mat6;
			Path2.renderer.material = Mat6s;
			PathMinus2.renderer.material = Mat6s;
		}
	}
	
	void Update () {
		Score.text = Globals.Score.ToString();
		ScoreShadow.text = Globals.Score.ToString();
		
		// The score must equal the step exactly while once matches. Starting from ShipSpeed 4, the
		// ladder adds 1,1,1,2,2,3,3,4,5 and reaches 26 at score 50. After a reload, once is 0
		// again while Score keeps its value, so steps below the current score are not reached
		// again.
		if(Globals.Score == 3 && once == 0) {
			once = 1;
			Globals.ShipSpeed = Globals.ShipSpeed+1;
		}
		if(Globals.Score == 6  && once == 1) {
			once = 2;
			Globals.ShipSpeed = Globals.ShipSpeed+1;
		}
		if(Globals.Score == 9  && once == 2) {
			once = 3;
			Globals.ShipSpeed = Globals.ShipSpeed+1;
		}
		if(Globals.Score == 12  && once == 3) {
			once = 4;
			Globals.ShipSpeed = Globals.ShipSpeed+2;
		}
		if(Globals.Score == 18 && once == 4) {
			once = 5;
			Globals.ShipSpeed = Globals.ShipSpeed+2;
		}
		if(Globals.Score == 22 && once == 5) {
			once = 6;
			Globals.ShipSpeed = Globals.ShipSpeed+3;
		}
		if(Globals.Score == 30 && once == 6) {
			once = 7;
			Globals.ShipSpeed = Globals.ShipSpeed+3;
		}
		if(Globals.Score == 40 && once == 7) {
			once = 8;
			Globals.ShipSpeed = Globals.ShipSpeed+4;
		}
		if(Globals.Score == 50 && once == 8) {
			once = 9;
			Globals.ShipSpeed = Globals.ShipSpeed+5;
		}
		// GameEnd is started once per scene instance when GameOver becomes 1. endonce resets with
		// a reload, as after a continue.
		if(Globals.GameOver == 1 && endonce == 0) {
			endonce = 1;
			StartCoroutine("GameEnd");
		}
	}
	
	IEnumerator GameEnd () {
		// Saves the best before the wait; >= also rewrites an equal best.
		if(Globals.Score >=  PlayerPrefs.GetInt ("BestScore")) {
			PlayerPrefs.SetInt("BestScore", Globals.Score);
		}
		yield return new WaitForSeconds(1);
		// First death with a score of 6 or more: the offer is shown and stays up, because
		// Continued is still 0, so the last branch is skipped.
		if(Globals.Score >= 6 && OneContinue == 0) {
			OneContinue = 1;
			ContinueFont.active = true;
			ContinueShadow.active = true;
			WatchButton.active = true;
			NoButton.active = true;
		}
		// Together with the branch above, this covers every integer score when no offer has been
		// shown.
		if(Globals.Score <= 5 && OneContinue == 0) {
			Application.LoadLevel("GameOver");
		}
		// After a continue the reloaded scene has OneContinue 0 again. On the next death with
		// score 6 or more, the first branch sets it to 1, and then this branch in the same pass
		// hides the offer and loads GameOver.
		if(Globals.Score >= 6 && OneContinue == 1 && Globals.Continued == 1 && Globals.GameOver == 1) {
			ContinueFont.active = false;
			ContinueShadow.active = false;
			WatchButton.active = false;
			NoButton.active = false;
			Application.LoadLevel("GameOver");
		}
	}
}
