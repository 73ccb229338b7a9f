/*
 * Runs the level-select menu for the mode whose progress is kept under the PlayerPrefs key
 * ZombieBuilding. Start shows or hides the lock overlays for levels 2 to 15 from that value.
 * Handlers L1 to L15 recheck the same value, then set static level, spawn-count and timer values,
 * show the loading panel and load scene lv_no. A page counter moved by Next and Back is clamped to
 * 0 to 2 in Update, and the static isLevel_clicked flag gates Play_mission.
 */
using UnityEngine.SceneManagement;
using UnityEngine;

public class ZombieSelectionBuilding : MonoBehaviour
{
	/// <summary>
	/// Scene build index passed to Application.LoadLevel by every loading path; the level choice is
	/// carried only by the statics set before the call.
	/// </summary>
	public int lv_no;
	public AudioSource audio_source;
	public AudioClip audioclip;
	/// <summary>
	/// Loading panel, hidden in Start and shown just before each load.
	/// </summary>
	public GameObject level_loading;
	/// <summary>
	/// Static, so it is shared across instances and scene loads; Start resets it to false on every
	/// entry to this menu.
	/// </summary>
	public static bool isLevel_clicked = false;
	public Color locked;
	public Color unlocked;
	/// <summary>
	/// Overlays for levels 2 to 15, each shown while ZombieBuilding is below its level number.
	/// </summary>
	public GameObject locked2;
	public GameObject locked3;
	public GameObject locked4;
	public GameObject locked5;
	public GameObject locked6;
	public GameObject locked7;
	/// <summary>
	/// Page index, clamped to 0 to 2 by Update.
	/// </summary>
	int page = 0;
	public GameObject locked8;
	public GameObject locked9;
	public GameObject locked10;
	public GameObject locked11;
	public GameObject locked12;
	public GameObject locked13;
	public GameObject locked14;
	public GameObject locked15;
	/// <summary>
	/// Static, so the chosen level outlives the scene that set it.
	/// </summary>
	public static int level;
	
	/// <summary>
	/// Click sound; L2 to L15 play it only when the level is unlocked, and the other buttons always
	/// play it.
	/// </summary>
	public void Play_clip()
	{
		audio_source.clip = audioclip;
		audio_source.Play ();
	}
	// Use this for initialization
	void Start ()
	{
		
		// Time scale persists across scenes, so normal speed is restored in case the scene that
		// led here changed it.
		Time.timeScale = 1.0f;
		
		level_loading.SetActive (false);
		isLevel_clicked = false;
		page = 0;
		// A missing key reads as 0, so on a first run overlays 2 to 15 all show and only L1 works.
		// A stored 9 hides overlays 2 to 9 and shows 10 to 15.
		if (PlayerPrefs.GetInt ("ZombieBuilding") >= 2) {
			locked2.SetActive (false);
			
		} else {
			locked2.SetActive (true);
		}
		
		if (PlayerPrefs.GetInt ("ZombieBuilding") >= 3) {
			locked3.SetActive (false);
			
		} else {
			locked3.SetActive (true);
		}
		
		if (PlayerPrefs.GetInt ("ZombieBuilding") >= 4) {
			locked4.SetActive (false);
			
		} else {
			locked4.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("ZombieBuilding") >= 5) {
			locked5.SetActive (false);
			
		} else {
			locked5.SetActive (true);
		}
		
		if (PlayerPrefs.GetInt ("ZombieBuilding") >= 6) {
			locked6.SetActive (false);
			
		} else {
			locked6.SetActive (true);
		}
		
		if (PlayerPrefs.GetInt ("ZombieBuilding") >= 7) {
			locked7.SetActive (false);
			
		} else {
			locked7.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("ZombieBuilding") >= 8) {
			locked8.SetActive (false);
			
		} else {
			locked8.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("ZombieBuilding") >= 9) {
			locked9.SetActive (false);
			
		} else {
			locked9.SetActive (true);
		}
		
		if (PlayerPrefs.GetInt ("ZombieBuilding") >= 10) {
			locked10.SetActive (false);
			
		} else {
			locked10.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("ZombieBuilding") >= 11) {
			locked11.SetActive (false);
			
		} else {
			locked11.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("ZombieBuilding") >= 12) {
			locked12.SetActive (false);
			
		} else {
			locked12.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("ZombieBuilding") >= 13) {
			locked13.SetActive (false);
			
		} else {
			locked13.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("ZombieBuilding") >= 14) {
			locked14.SetActive (false);
			
		} else {
			locked14.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("ZombieBuilding") >= 15) {
			locked15.SetActive (false);
			
		} else {
			locked15.SetActive (true);
		}
		
	}
	public void Next()
	{
		// Unbounded here; Update pulls page back to at most 2 on the next frame.
		page+= 1;
	}
	public void Back()
	{
		page-= 1;
	}
	// Update is called once per frame
	void Update ()
	{
		// Back at page 0 gives -1, reset to 0 here; Next past 2 gives 3, reset to 2.
		if (page <= 0) {
			page=0;
		} 
		if(page ==1)
		{
		}
		if(page>= 2)
		{
			page= 2;
		}
		if (isLevel_clicked) {
			
		}
		
	}
	public void close_weapon_www()
	{
		Play_clip ();
		// Resets the selection so Play_mission stops loading until the flag is set again.
		isLevel_clicked = false;
	}
	public void Play_mission()
	{
		Play_clip ();
		// Loads only when isLevel_clicked is true; this class only assigns false to it.
		if (isLevel_clicked) {
			level_loading.SetActive (true);
			Application.LoadLevel (lv_no);
		} 
	}
	
	
	
	
	/// <summary>
	/// Always allowed: level 1 with 2 zombies and 2 minutes. The statics are set before LoadLevel
	/// so they are in place for the next scene.
	/// </summary>
	public void L1()
	{
		Play_clip ();
		level = 1;
		InsantiateAiZombies.SpawnCount = 2;
		
		print("total zombies "+ InsantiateAiZombies.SpawnCount);
		DisplayTimer.minutes = 2f;
		level_loading.SetActive (true);
		Application.LoadLevel (lv_no);
	}
	
	public void L2()
	{
		// Pattern for each level N from 2: go ahead only when ZombieBuilding is at least N, else
		// show the overlay again and clear the flag. A stored 3 lets L2 and L3 load and refuses
		// L4.
		if (PlayerPrefs.GetInt ("ZombieBuilding") >= 2) {
			Play_clip ();
			locked2.SetActive(false);
			level = 2;
			InsantiateAiZombies.SpawnCount = 3;
			DisplayTimer.minutes = 3f;
			
			level_loading.SetActive (true);
			
			Application.LoadLevel(lv_no);
		} else {
			locked2.SetActive (true);
			
			isLevel_clicked = false;
			
		}
	}
	
	public void L3()
	{
		if (PlayerPrefs.GetInt ("ZombieBuilding") >= 3) {
			Play_clip ();
			locked3.SetActive(false);
			level = 3;
			InsantiateAiZombies.SpawnCount = 4;
			DisplayTimer.minutes = 4f;
			level_loading.SetActive (true);
			Application.LoadLevel (lv_no);
			
			
		} else {
			locked3.SetActive (true);
			isLevel_clicked = false;
		}
	}
	public void L4()
	{
		// For levels 1 to 7, the zombie count and the minutes are both level plus one: 5 and 5 for
		// level 4.
		if (PlayerPrefs.GetInt ("ZombieBuilding") >= 4) {
			Play_clip ();
			locked4.SetActive(false);
			level = 4;
			InsantiateAiZombies.SpawnCount = 5;
			DisplayTimer.minutes = 5f;
			level_loading.SetActive (true);
			Application.LoadLevel (lv_no);
		} else {
			locked4.SetActive (true);
			isLevel_clicked = false;
		}
	}
	
	public void L5()
	{
		if (PlayerPrefs.GetInt ("ZombieBuilding") >= 5) {
			Play_clip ();
			locked5.SetActive(false);
			level = 5;
			InsantiateAiZombies.SpawnCount = 6;
			DisplayTimer.minutes = 6f;
			level_loading.SetActive (true);
			Application.LoadLevel (lv_no);
		} else {
			locked5.SetActive(true);
			isLevel_clicked=false;
		}
	}
	
	public void L6()
	{
		if (PlayerPrefs.GetInt ("ZombieBuilding") >= 6) {
			Play_clip ();
			locked6.SetActive(false);
			level = 6;
			InsantiateAiZombies.SpawnCount = 7;
			DisplayTimer.minutes = 7f;
			level_loading.SetActive (true);
			Application.LoadLevel (lv_no);
		} else {
			locked6.SetActive (true);
			isLevel_clicked = false;
		}
	}
	
	public void L7()
	{
		// From L7 the refused branch leaves the overlay alone, and from L8 the allowed branch does
		// too.
		if (PlayerPrefs.GetInt ("ZombieBuilding") >= 7) {
			Play_clip ();
			locked7.SetActive(false);
			level = 7;
			InsantiateAiZombies.SpawnCount = 8;
			DisplayTimer.minutes = 8f;
			level_loading.SetActive (true);
			Application.LoadLevel (lv_no);
		} else {
			isLevel_clicked = false;
		}
	}
	
	
	public void L8()	
	{
		// Level 8 breaks the level-plus-one pattern: 8 zombies and 7 minutes.
		if (PlayerPrefs.GetInt ("ZombieBuilding") >= 8) {
			Play_clip ();
			level = 8;
			InsantiateAiZombies.SpawnCount = 8;
			DisplayTimer.minutes = 7f;
			level_loading.SetActive (true);
			Application.LoadLevel (lv_no);
		} else {
			isLevel_clicked = false;
		}
	}
	public void L9()
	{
		if (PlayerPrefs.GetInt ("ZombieBuilding") >= 9) {
			Play_clip ();
			level = 9;
			InsantiateAiZombies.SpawnCount = 9;
			DisplayTimer.minutes = 8f;
			level_loading.SetActive (true);
			Application.LoadLevel (lv_no);
		} else {
			isLevel_clicked = false;
		}
	}
	public void L10()
	{
		if (PlayerPrefs.GetInt ("ZombieBuilding") >= 10) {
			Play_clip ();
			level = 10;
			InsantiateAiZombies.SpawnCount = 10;
			DisplayTimer.minutes = 8f;
			level_loading.SetActive (true);
			Application.LoadLevel (lv_no);
		} else {
			isLevel_clicked = false;
		}
	}
	public void L11()
	{
		if (PlayerPrefs.GetInt ("ZombieBuilding") >= 11) {
			Play_clip ();
			level = 11;
			InsantiateAiZombies.SpawnCount = 11;
			DisplayTimer.minutes = 8f;
			level_loading.SetActive (true);
			Application.LoadLevel (lv_no);
		} else {
			isLevel_clicked = false;
		}
	}
	public void L12()
	{
		// The counts for levels 12 to 15 are 11, 12, 13 and 15, while the timer drops to 7, 3, 2
		// and 1 minutes.
		if (PlayerPrefs.GetInt ("ZombieBuilding") >= 12) {
			Play_clip ();
			level = 12;
			InsantiateAiZombies.SpawnCount = 11;
			DisplayTimer.minutes = 7f;
			level_loading.SetActive (true);
			Application.LoadLevel (lv_no);
		} else {
			isLevel_clicked = false;
		}
	}
	public void L13()
	{
		if (PlayerPrefs.GetInt ("ZombieBuilding") >= 13) {
			Play_clip ();
			level = 13;
			InsantiateAiZombies.SpawnCount = 12;
			DisplayTimer.minutes = 3f;
			level_loading.SetActive (true);
			Application.LoadLevel (lv_no);
		} else {
			isLevel_clicked = false;
		}
	}
	public void L14()
	{
		if (PlayerPrefs.GetInt ("ZombieBuilding") >= 14) {
			Play_clip ();
			level = 14;
			InsantiateAiZombies.SpawnCount = 13;
			DisplayTimer.minutes = 2f;
			level_loading.SetActive (true);
			Application.LoadLevel (lv_no);
		} else {
			isLevel_clicked = false;
		}
	}
	public void L15()
	{
		// Top threshold; a stored value of 15 or more opens every level, and this one loads with
		// 15 zombies and 1 minute.
		if (PlayerPrefs.GetInt ("ZombieBuilding") >= 15) {
			Play_clip ();
			level = 15;
			InsantiateAiZombies.SpawnCount = 15;
			DisplayTimer.minutes = 1f;
			level_loading.SetActive (true);
			Application.LoadLevel (lv_no);
		} else {
			isLevel_clicked = false;
		}
	}
	
}
