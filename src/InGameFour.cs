/*
 * Runs the in-level HUD and end-of-level dialogs for the map whose level is kept in MapFour.level.
 * Start resets the shared kill count, unpauses time and hides both dialogs. Update refreshes the
 * labels every frame and shows the game-over dialog when the timer ends or player health falls to
 * 1 or less. Once kills equal InsantiateAI.DeadCount, a coroutine waits, fills the cleared dialog
 * and pauses; its Next or Menu buttons then load another scene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
public class InGameFour : MonoBehaviour {
    public MapCanvasController map_controller;
    public static int gold;
    public GameObject Dialog_Over;
    public GameObject Dialog_Cleared;
    public Text death_text;
    public Text coinz;
    public Text Level_no;
    public Text killed_enemy;
    public Text head_shots;
    public Text body_shots;
    public Text overall_timing;
    public Text killed_enemy2;
    public Text head_shots2;
    public Text body_shots2;
    public Text overall_timing2;
    // Use this for initialization
    void Start () {
        // death_counter is static and survives scene loads, so it must be zeroed before this
        // level's kills are counted.
        TacticalAI.HealthScript. death_counter = 0;
        gold =  PlayerPrefs.GetInt ("coins");
        // timeScale is global and a dialog from an earlier level may have left it at 0.
        Time.timeScale = 1;
        Dialog_Over.SetActive (false);
        Dialog_Cleared.SetActive(false);
        Invoke("delayMap", 1f);
    }
    void delayMap(){
        map_controller.enabled = true;
    }
        IEnumerator DelayGameCleare(){
        // WaitForSeconds runs on scaled time, so this wait stalls if the game-over branch has
        // already set timeScale to 0.
        yield return new WaitForSeconds(4);
        killed_enemy2.text =   "Killed: " + TacticalAI.HealthScript.death_counter;
        head_shots2.text        = "Head Shots:" + TacticalAI.HealthScript.head_shots_counter;
        body_shots2.text        = "Body Shots:" + TacticalAI.HealthScript.Body_shots_counter;
        overall_timing2.text    = "Timing:" + DisplayTimer.timing + " Minutes";
        Time.timeScale = 0;
        Dialog_Cleared.SetActive(true);
        }
    public void Next(){
        // The new level is saved under "maplevel4" before scene 1 loads, so it carries over into
        // the next session.
        MapFour.level ++;
        PlayerPrefs.SetInt ("maplevel4", MapFour.level);
        Application.LoadLevel (1);
    }
    public void  Menu(){
        Application.LoadLevel (0);
    }
    // Update is called once per frame
    void Update () {
        // Writes the static gold to storage and then reads it back, so a change that other code
        // makes to gold is kept as the saved coin total.
        PlayerPrefs.SetInt ("coins", gold);
        gold = PlayerPrefs.GetInt ("coins");

        Level_no.text =  "L" + MapFour.level;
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
