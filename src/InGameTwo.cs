/*
 * Manages the HUD and win or lose dialogs for the map whose level is held in MapTwo.level. Start
 * resets the static kill count, sets timeScale to 1 and hides the dialogs. Each frame Update saves
 * and reloads coins, refreshes the labels, shows the game-over panel on timeout or when health is
 * 1 or less, and starts the cleared sequence once kills reach InsantiateAI.DeadCount.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
public class InGameTwo : MonoBehaviour {
public MapCanvasController map_controller;
	public static int gold;
	public GameObject Dialog_Over;
	public GameObject Dialog_Cleared;
	public Text death_text;
	public Text coinz;
	public Text Level_no;

	// Use this for initialization
	void Start () {
		// The static kill counter would otherwise carry over from the last scene.
		TacticalAI.HealthScript. death_counter = 0;
		 	gold =  PlayerPrefs.GetInt ("coins");
		Time.timeScale = 1;
		Dialog_Over.SetActive (false);
		Dialog_Cleared.SetActive(false);
        // The map controller is enabled one second after Start, measured in scaled time.
        Invoke("delayMap", 1f);
	}
    void delayMap(){
        map_controller.enabled = true;
    }
		public Text killed_enemy;
		public Text head_shots;
		public Text body_shots;
		public Text overall_timing;
		public Text killed_enemy2;
		public Text head_shots2;
		public Text body_shots2;
		public Text overall_timing2;
	    IEnumerator DelayGameCleare(){
	    yield return new WaitForSeconds(4);
	    killed_enemy2.text = "Killed: " + TacticalAI.HealthScript.death_counter;
	    head_shots2.text        = "Head Shots:" + TacticalAI.HealthScript.head_shots_counter;
	    body_shots2.text        = "Body Shots:" + TacticalAI.HealthScript.Body_shots_counter;
	    overall_timing2.text    = "Timing:" + DisplayTimer.timing + " Minutes";
	    // Pausing here stops other scaled-time code until Next or Menu loads a scene.
	    Time.timeScale = 0;
	    Dialog_Cleared.SetActive(true);
	    }
	public void Next(){
		MapTwo.level ++;
		// Saved under "maplevel2" so the next session resumes from the new level.
		PlayerPrefs.SetInt ("maplevel2", MapTwo.level);
		Application.LoadLevel (1);
	}
	public void  Menu(){
		Application.LoadLevel (0);
	}
	// Update is called once per frame
	void Update () {
        PlayerPrefs.SetInt ("coins", gold);
		gold = PlayerPrefs.GetInt ("coins");
		Level_no.text =  "L" + MapTwo.level;
		coinz.text =  "Coins:" + PlayerPrefs.GetInt ("coins");
		death_text.text = TacticalAI.HealthScript.death_counter  + "/" + InsantiateAI.DeadCount ;
		if (DisplayTimer.isGameOver || FPSPlayer .curr_health <= 1) {
			killed_enemy.text   = "Killed: " + TacticalAI.HealthScript.death_counter;
			head_shots.text     = "Head Shots:" + TacticalAI.HealthScript.head_shots_counter;
			body_shots.text     = "Body Shots:" + TacticalAI.HealthScript.Body_shots_counter;
			overall_timing.text = "Timing:" + DisplayTimer .timing + " Minutes" ;
			Time.timeScale = 0;
			Dialog_Over.SetActive (true);
		}
		if (InsantiateAI.DeadCount == TacticalAI.HealthScript .death_counter) {
		    StartCoroutine("DelayGameCleare");
		}
	}
}
