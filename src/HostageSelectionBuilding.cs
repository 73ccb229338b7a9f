/*
 * Runs a fifteen-level selection screen. Start reads saved progress from the "HostageBuilding"
 * PlayerPrefs key and shows a lock overlay on every level above it. Each L1–L15 button handler
 * checks that value again, writes the chosen level's settings into static fields (level number,
 * bomb or hostage count, AI spawn count, timer minutes, mode flag) and then loads the scene whose
 * build index is lv_no. Static fields keep their values across the scene load, so these settings
 * are still set when the new scene starts. Next and Back move a page counter that Update keeps in
 * range.
 */
using UnityEngine;
public class HostageSelectionBuilding : MonoBehaviour {
	/// <summary>
	/// Build index of the scene that every level button and Play_mission load; all fifteen levels
	/// share it and differ only in the static values set before loading.
	/// </summary>
	public int lv_no;
	public AudioSource audio_source;
	public AudioClip audioclip;
	public GameObject level_loading;
	/// <summary>
	/// Gate for Play_mission; Start, close_weapon_www and the locked branch of each of L2–L15 reset
	/// it to false.
	/// </summary>
	private bool isLevel_clicked;
	public Color locked,unlocked;
	/// <summary>
	/// Lock overlays for levels 2 to 7, with 8 to 15 declared below; level 1 has no overlay and no
	/// unlock check.
	/// </summary>
	public GameObject locked2,locked3,locked4,locked5,locked6,locked7;
	/// <summary>
	/// Index of the visible page of the level list, held between 0 and 2 by Update.
	/// </summary>
	private int page;
	public GameObject locked8,locked9,locked10,locked11,locked12,locked13,locked14,locked15;
	
	/// <summary>
	/// Static, so the selected level number (1 to 15) outlives this component and can still be read
	/// after the scene change.
	/// </summary>
	public static int level;
	/// <summary>
	/// Assigns the clip before each Play, so the source plays audioclip whatever clip it held
	/// before.
	/// </summary>
	public void Play_clip()
	{
		audio_source.clip = audioclip;
		audio_source.Play ();
	}
	void Start () 
	{
		// Restores normal time flow when this screen opens, in case an earlier scene left the time
		// scale at 0.
		Time.timeScale = 1;
		// Hides the loading overlay until a level handler shows it just before LoadLevel.
		level_loading.SetActive (false);
		isLevel_clicked = false;
		page = 0;
		// GetInt returns 0 for a key that was never saved, so fresh progress locks levels 2 to 15.
		// Block n hides overlay n when the stored value is at least n; with a stored 5,
		// locked2–locked5 are hidden and locked6–locked15 stay visible.
		if (PlayerPrefs.GetInt ("HostageBuilding") >= 2) {
			locked2.SetActive (false);
		} else {
			locked2.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("HostageBuilding") >= 3) {
			locked3.SetActive (false);
		} else {
			locked3.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("HostageBuilding") >= 4) {
			locked4.SetActive (false);
		} else {
			locked4.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("HostageBuilding") >= 5) {
			locked5.SetActive (false);
		} else {
			locked5.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("HostageBuilding") >= 6) {
			locked6.SetActive (false);
		} else {
			locked6.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("HostageBuilding") >= 7) {
			locked7.SetActive (false);
		} else {
			locked7.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("HostageBuilding") >= 8) {
			locked8.SetActive (false);
		} else {
			locked8.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("HostageBuilding") >= 9) {
			locked9.SetActive (false);
		} else {
			locked9.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("HostageBuilding") >= 10) {
			locked10.SetActive (false);
		} else {
			locked10.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("HostageBuilding") >= 11) {
			locked11.SetActive (false);
		} else {
			locked11.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("HostageBuilding") >= 12) {
			locked12.SetActive (false);
		} else {
			locked12.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("HostageBuilding") >= 13) {
			locked13.SetActive (false);
		} else {
			locked13.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("HostageBuilding") >= 14) {
			locked14.SetActive (false);
		} else {
			locked14.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("HostageBuilding") >= 15) {
			locked15.SetActive (false);
		} else {
			locked15.SetActive (true);
		}
		
	}

	/// <summary>
	/// Moves forward with no bound check; if page passes 2, Update pulls it back to 2 on the next
	/// frame.
	/// </summary>
	public void Next()
	{
		page++;
	}
	/// <summary>
	/// Can leave page at -1 for one frame when pressed on page 0, until Update resets it to 0.
	/// </summary>
	public void Back()
	{
		page--;
		
	}
	
	/// <summary>
	/// Holds page within 0 to 2 however many times Next or Back is pressed.
	/// </summary>
	void Update()
	{
		if (page <= 0) 
		{
			page = 0;		
			
		}
		if (page == 1) {
			
			
		}
		
		if (page >= 2) {
			page = 2;
			
		}
		if (isLevel_clicked) 
		{			
		}
		
		
	}
	/// <summary>
	/// Plays the click and clears isLevel_clicked, so a later Play_mission does not load a level.
	/// </summary>
	public void close_weapon_www()
	{
		Play_clip ();
		isLevel_clicked = false;
	}
	/// <summary>
	/// Always plays the click, but shows the loading overlay and loads lv_no only while
	/// isLevel_clicked is true.
	/// </summary>
	public void Play_mission()
	{
		Play_clip ();
		if (isLevel_clicked) {
			level_loading.SetActive (true);
			Application.LoadLevel (lv_no);
		} 
	}
	/// <summary>
	/// Level 1 needs no saved progress, so the click and the load happen unconditionally. It gets 1
	/// bomb or hostage, 2 AI spawns and 2 timer minutes.
	/// </summary>
	public void L1()
	{
		Play_clip ();
		level = 1;
		// The mode flags are tested in order, so bomb disposal wins if both are set; with neither
		// set, the handler turns on isLevelMode and leaves both counts unchanged.
		if (MissionSelectBuilding.isbombsDisposal) {
			bombsInsantiate.SpawnCount = 1;
		} else if (MissionSelectBuilding.isHostage) {
			HostageInsantiate.SpawnCount = 1;
		} else {

			MissionSelectBuilding.isLevelMode = true;
		}
		// The AI spawn count is set in every mode, after the branch.
		InsantiateAiS.SpawnCount = 2;
		DisplayTimer.minutes = 2;
		level_loading.SetActive (true);
		// LoadLevel comes last so that every static value above is set before the scene switches.
		Application.LoadLevel (lv_no);
		
	}
	/// <summary>
	/// Needs stored progress of at least 2; otherwise it keeps locked2 visible, clears
	/// isLevel_clicked and plays no sound. Unlocked, it sets 1 bomb or hostage, 3 AI spawns and 3
	/// minutes.
	/// </summary>
	public void L2()
	{
		if (PlayerPrefs.GetInt("HostageBuilding") >= 2)
		{	
			Play_clip ();
			locked2.SetActive(false);
			level = 2;
			if (MissionSelectBuilding.isbombsDisposal) {
				bombsInsantiate.SpawnCount = 1;
			} else if (MissionSelectBuilding.isHostage) {
				HostageInsantiate.SpawnCount = 1;
			}
			else {
				
				MissionSelectBuilding.isLevelMode = true;
			}
			InsantiateAiS.SpawnCount = 3;
			DisplayTimer.minutes = 3;
			level_loading.SetActive(true);
			Application.LoadLevel(lv_no);
		}
		else
		{
			locked2.SetActive(true);
			isLevel_clicked=false;
		}
		
	}
	/// <summary>
	/// Needs progress 3: 2 bombs or hostages, 4 AI spawns, 4 minutes; a locked press re-shows
	/// locked3.
	/// </summary>
	public void L3()
	{
		if (PlayerPrefs.GetInt("HostageBuilding") >= 3)
		{
			Play_clip ();
			locked3.SetActive(false);
			level = 3;
			if (MissionSelectBuilding.isbombsDisposal) {
				bombsInsantiate.SpawnCount = 2;
			} else if (MissionSelectBuilding.isHostage) {
				HostageInsantiate.SpawnCount = 2;
			}
			else {
				
				MissionSelectBuilding.isLevelMode = true;
			}
			InsantiateAiS.SpawnCount = 4;
			DisplayTimer.minutes = 4;
			level_loading.SetActive(true);
			Application.LoadLevel(lv_no);
		}
		else
		{
			locked3.SetActive(true);
			isLevel_clicked=false;
		}
		
	}
	/// <summary>
	/// Needs progress 4: 2 bombs or hostages, 5 AI spawns, 5 minutes.
	/// </summary>
	public void L4()
	{
		if (PlayerPrefs.GetInt("HostageBuilding") >= 4)
		{	
			Play_clip ();
			locked4.SetActive(false);
			level = 4;
			if (MissionSelectBuilding.isbombsDisposal) {
				bombsInsantiate.SpawnCount = 2;
			} else if (MissionSelectBuilding.isHostage) {
				HostageInsantiate.SpawnCount = 2;
			}
			else {
				
				MissionSelectBuilding.isLevelMode = true;
			}
			InsantiateAiS.SpawnCount = 5;
			DisplayTimer.minutes = 5;
			level_loading.SetActive(true);
			Application.LoadLevel(lv_no);
		}
		else
		{
			locked4.SetActive(true);
			isLevel_clicked=false;
		}
		
	}
	/// <summary>
	/// Needs progress 5: 3 bombs or hostages, 6 AI spawns, 6 minutes.
	/// </summary>
	public void L5()
	{
		if (PlayerPrefs.GetInt("HostageBuilding") >= 5)
		{	
			Play_clip ();
			locked5.SetActive(false);
			level = 5;
			if (MissionSelectBuilding.isbombsDisposal) {
				bombsInsantiate.SpawnCount = 3;
			} else if (MissionSelectBuilding.isHostage) {
				HostageInsantiate.SpawnCount = 3;
			}
			else { 
				
				MissionSelectBuilding.isLevelMode = true;
			}
			InsantiateAiS.SpawnCount = 6;
			DisplayTimer.minutes = 6;
			level_loading.SetActive(true);
			Application.LoadLevel(lv_no);
		}
		else
		{
			locked5.SetActive(true);
			isLevel_clicked=false;
		}
		
	}
	/// <summary>
	/// Needs progress 6: 3 bombs or hostages, 7 AI spawns, 7 minutes.
	/// </summary>
	public void L6()                        
	{
		if (PlayerPrefs.GetInt("HostageBuilding") >= 6)
		{	
			Play_clip ();
			locked6.SetActive(false);
			level = 6;
			if (MissionSelectBuilding.isbombsDisposal) {
				bombsInsantiate.SpawnCount = 3;
			} else if (MissionSelectBuilding.isHostage) {
				HostageInsantiate.SpawnCount = 3;
			}
			else { 
				
				MissionSelectBuilding.isLevelMode = true;
			}
			InsantiateAiS.SpawnCount = 7;
			DisplayTimer.minutes = 7;
			level_loading.SetActive(true);
			Application.LoadLevel(lv_no);
		}
		else
		{
			locked6.SetActive(true);
			isLevel_clicked=false;
		}
		
	}
	/// <summary>
	/// Needs progress 7: 4 bombs or hostages, 8 AI spawns, 8 minutes; a locked press only clears
	/// isLevel_clicked and leaves locked7 as Start set it.
	/// </summary>
	public void L7()
	{
		if (PlayerPrefs.GetInt("HostageBuilding") >= 7)
		{	
			Play_clip ();
			locked7.SetActive(false);
			level = 7;
			if (MissionSelectBuilding.isbombsDisposal) {
				bombsInsantiate.SpawnCount = 4;
			} else if (MissionSelectBuilding.isHostage) {
				HostageInsantiate.SpawnCount = 4;
			}
			else { 
				
				MissionSelectBuilding.isLevelMode = true;
			}
			InsantiateAiS.SpawnCount = 8;
			DisplayTimer.minutes = 8;
			level_loading.SetActive(true);
			Application.LoadLevel(lv_no);
		}
		else
		{
			isLevel_clicked=false;
		}
		
	}
	/// <summary>
	/// Needs progress 8: 4 bombs or hostages, 8 AI spawns, 7 minutes. From here on, the handlers
	/// leave their overlay to Start.
	/// </summary>
	public void L8()
	{
		if (PlayerPrefs.GetInt("HostageBuilding") >= 8)
		{	
			Play_clip ();
			level = 8;
			if (MissionSelectBuilding.isbombsDisposal) {
				bombsInsantiate.SpawnCount = 4;
			} else if (MissionSelectBuilding.isHostage) {
				HostageInsantiate.SpawnCount = 4;
			}
			else { 
				
				MissionSelectBuilding.isLevelMode = true;
			}
			InsantiateAiS.SpawnCount = 8;
			DisplayTimer.minutes = 7;
			level_loading.SetActive(true);
			Application.LoadLevel(lv_no);
		}
		else
		{
			isLevel_clicked=false;
		}
		
	}
	
	/// <summary>
	/// Needs progress 9: 4 bombs or hostages, 9 AI spawns, 8 minutes.
	/// </summary>
	public void L9()
	{
		if (PlayerPrefs.GetInt("HostageBuilding") >= 9)
		{	
			Play_clip ();
			level = 9;
			if (MissionSelectBuilding.isbombsDisposal) {
				bombsInsantiate.SpawnCount = 4;
			} else if (MissionSelectBuilding.isHostage) {
				HostageInsantiate.SpawnCount = 4;
			}
			else { 
				
				MissionSelectBuilding.isLevelMode = true;
			}
			InsantiateAiS.SpawnCount = 9;
			DisplayTimer.minutes = 8;
			level_loading.SetActive(true);
			Application.LoadLevel(lv_no);
		}
		else
		{
			isLevel_clicked=false;
		}
	}
	/// <summary>
	/// Needs progress 10: 4 bombs or hostages, 10 AI spawns, 8 minutes.
	/// </summary>
	public void L10()
	{
		if (PlayerPrefs.GetInt("HostageBuilding") >= 10)
		{	
			Play_clip ();
			level = 10;
			if (MissionSelectBuilding.isbombsDisposal) {
				bombsInsantiate.SpawnCount = 4;
			} else if (MissionSelectBuilding.isHostage) {
				HostageInsantiate.SpawnCount = 4;
			}
			else { 
				
				MissionSelectBuilding.isLevelMode = true;
			}
			InsantiateAiS.SpawnCount = 10;
			DisplayTimer.minutes = 8;
			level_loading.SetActive(true);
			Application.LoadLevel(lv_no);
		}
		else
		{
			isLevel_clicked=false;
		}
		
	}
	/// <summary>
	/// Needs progress 11: 5 bombs or hostages, 11 AI spawns, 8 minutes.
	/// </summary>
	public void L11()
	{
		if (PlayerPrefs.GetInt("HostageBuilding") >= 11)
		{	
			Play_clip ();
			level = 11;
			if (MissionSelectBuilding.isbombsDisposal) {
				bombsInsantiate.SpawnCount = 5;
			} else if (MissionSelectBuilding.isHostage) {
				HostageInsantiate.SpawnCount = 5;
			}
			else { 
				
				MissionSelectBuilding.isLevelMode = true;
			}
			InsantiateAiS.SpawnCount = 11;
			DisplayTimer.minutes = 8;
			level_loading.SetActive(true);
			Application.LoadLevel(lv_no);
		}
		else
		{
			isLevel_clicked=false;
		}
		
	}
	/// <summary>
	/// Needs progress 12: 4 bombs or hostages, 11 AI spawns, 7 minutes.
	/// </summary>
	public void L12()
	{
		if (PlayerPrefs.GetInt("HostageBuilding") >= 12)
		{	
			Play_clip ();
			level = 12;
			if (MissionSelectBuilding.isbombsDisposal) {
				bombsInsantiate.SpawnCount = 4;
			} else if (MissionSelectBuilding.isHostage) {
				HostageInsantiate.SpawnCount = 4;
			}
			else { 
				
				MissionSelectBuilding.isLevelMode = true;
			}
			InsantiateAiS.SpawnCount = 11;
			DisplayTimer.minutes = 7;
			level_loading.SetActive(true);
			Application.LoadLevel(lv_no);
		}
		else
		{
			isLevel_clicked=false;
		}
		
	}
	/// <summary>
	/// Needs progress 13: 5 bombs or hostages, 12 AI spawns, 3 minutes.
	/// </summary>
	public void L13()
	{
		if (PlayerPrefs.GetInt("HostageBuilding") >= 13)
		{	
			Play_clip ();
			level = 13;
			if (MissionSelectBuilding.isbombsDisposal) {
				bombsInsantiate.SpawnCount = 5;
			} else if (MissionSelectBuilding.isHostage) {
				HostageInsantiate.SpawnCount = 5;
			}
			else { 
				
				MissionSelectBuilding.isLevelMode = true;
			}
			InsantiateAiS.SpawnCount = 12;
			DisplayTimer.minutes = 3;
			level_loading.SetActive(true);
			Application.LoadLevel(lv_no);
		}
		else
		{
			isLevel_clicked=false;
		}
		
	}
	/// <summary>
	/// Needs progress 14: 5 bombs or hostages, 13 AI spawns, 2 minutes.
	/// </summary>
	public void L14()
	{
		if (PlayerPrefs.GetInt("HostageBuilding") >= 14)
		{	
			Play_clip ();
			level = 14;
			if (MissionSelectBuilding.isbombsDisposal) {
				bombsInsantiate.SpawnCount = 5;
			} else if (MissionSelectBuilding.isHostage) {
				HostageInsantiate.SpawnCount = 5;
			}
			else { 
				
				MissionSelectBuilding.isLevelMode = true;
			}
			InsantiateAiS.SpawnCount = 13;
			DisplayTimer.minutes = 2;
			level_loading.SetActive(true);
			Application.LoadLevel(lv_no);
		}
		else
		{
			isLevel_clicked=false;
		}
		
	}
	/// <summary>
	/// Needs progress 15, the highest value Start checks: 5 bombs or hostages, 15 AI spawns, 1
	/// minute.
	/// </summary>
	public void L15()
	{
		if (PlayerPrefs.GetInt("HostageBuilding") >= 15)
		{	
			Play_clip ();
			level = 15;
			if (MissionSelectBuilding.isbombsDisposal) {
				bombsInsantiate.SpawnCount = 5;
			} else if (MissionSelectBuilding.isHostage) {
				HostageInsantiate.SpawnCount = 5;
			}
			else { 
				
				MissionSelectBuilding.isLevelMode = true;
			}
			InsantiateAiS.SpawnCount = 15;
			DisplayTimer.minutes = 1;
			level_loading.SetActive(true);
			Application.LoadLevel(lv_no);
		}
		else
		{
			isLevel_clicked=false;
		}
		
	}
	
}
