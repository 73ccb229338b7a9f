/*
 * Controls the HUD and end-of-level dialogs for the map tracked by MapThree.level. Start zeroes
 * the static kill count, restores normal time and hides both dialogs. Update redraws the counters
 * each frame and shows the game-over dialog when the timer runs out or health drops to 1 or less.
 * When kills match InsantiateAI.DeadCount, DelayGameCleare waits four seconds of game time, shows
 * the stats and freezes time; Next stores the next level and loads scene 1, and Menu loads scene
 * 0.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
public class InGameThree : MonoBehaviour {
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
        // The counter is static, so without this reset kills from an earlier level would still be
        // counted.
        TacticalAI.HealthScript.death_counter = 0;
        gold = PlayerPrefs.GetInt ("coins");
        // A paused dialog in the previous scene leaves timeScale at 0, because the value persists
        // across scene loads.
        Time.timeScale = 1;
        Dialog_Over.SetActive (false);
        Dialog_Cleared.SetActive(false);
        Invoke("delayMap", 1f);
    }
    void delayMap(){
        map_controller.enabled = true;
    }
    IEnumerator DelayGameCleare(){
        yield return new WaitForSeconds(4);
        killed_enemy2.text =    "Killed: " + TacticalAI.HealthScript.death_counter;
        head_shots2.text        = "Head Shots:" + TacticalAI.HealthScript.head_shots_counter;
        body_shots2.text        = "Body Shots:" + TacticalAI.HealthScript.Body_shots_counter;
        overall_timing2.text    = "Timing:" + DisplayTimer.timing + " Minutes";
        Time.timeScale = 0;
        Dialog_Cleared.SetActive(true);
    }
    public void Next(){
        MapThree.level ++;
        PlayerPrefs.SetInt ("maplevel3", MapThree.level);
        Application.LoadLevel (1);
    }
    public void  Menu(){
        Application.LoadLevel (0);
    }
    // Update is called once per frame
    void Update () {
        // Here gold is only read from the stored "coins" value each frame and is never written
        // back.
        gold = PlayerPrefs.GetInt ("coins");
        Level_no.text = "L" + MapThree.level;
        coinz.text = "Coins:" + PlayerPrefs.GetInt ("coins");
        print ("total dead enemies = " + TacticalAI.HealthScript.death_counter);
        death_text.text = TacticalAI.HealthScript.death_counter  + "/" + InsantiateAI.DeadCount ;
        // Health of exactly 1 already ends the game; for example, curr_health 1 shows the
        // game-over dialog.
        if (DisplayTimer.isGameOver || FPSPlayer .curr_health <= 1) {
            killed_enemy.text   = "Killed: " + TacticalAI.HealthScript.death_counter;
            head_shots.text     = "Head Shots:" + TacticalAI.HealthScript.head_shots_counter;
            body_shots.text     = "Body Shots:" + TacticalAI.HealthScript.Body_shots_counter;
            overall_timing.text = "Timing:" + DisplayTimer.timing + " Minutes" ;
            Time.timeScale = 0;
            Dialog_Over.SetActive (true);
        }
        // With DeadCount 10, the cleared sequence starts on the frame the tenth kill is recorded.
        if (InsantiateAI.DeadCount == TacticalAI.HealthScript.death_counter) {
            StartCoroutine("DelayGameCleare");
        }
    }
}
