/*
 * Runs the level selection for fifteen levels, reading progress from the "HostageJungle"
 * PlayerPrefs key and the mode flags from MissionSelectJungle. Start hides the lock overlay for
 * each level up to the stored value. A level handler checks the same value, then stores the level
 * number, bomb or hostage count, AI spawn count and timer minutes in static fields and loads scene
 * lv_no. The static values remain set after the load. A page counter moved by Next and Back is
 * clamped in Update.
 */
using UnityEngine;
public class HostageSelectionJungle : MonoBehaviour {
	/// <summary>
	/// Scene build index shared by all fifteen level handlers and Play_mission; the level chosen is
	/// passed only through the static fields written before loading.
	/// </summary>
	public int lv_no;
	public AudioSource audio_source;
	public AudioClip audioclip;
	public GameObject level_loading;
	/// <summary>
	/// Play_mission loads only while this is true; Start, close_weapon_www and every locked branch
	/// of L2–L15 set it to false.
	/// </summary>
	private bool isLevel_clicked;
	public Color locked,unlocked;
	/// <summary>
	/// Overlays for levels 2 to 7, with 8 to 15 declared below; level 1 is never locked.
	/// </summary>
	public GameObject locked2,locked3,locked4,locked5,locked6,locked7;
	/// <summary>
	/// Page of the level list, kept between 0 and 2 by Update.
	/// </summary>
	private int page;
	public GameObject locked8,locked9,locked10,locked11,locked12,locked13,locked14,locked15;
	
	/// <summary>
	/// Static level number from 1 to 15 that survives the scene change.
	/// </summary>
	public static int level;
	/// <summary>
	/// Sets the clip before every Play, so the click sounds whatever clip the source held before.
	/// </summary>
	public void Play_clip()
	{
		audio_source.clip = audioclip;
		audio_source.Play ();
	}
	void Start () 
	{
		// Resets the time scale to 1 in case the previous scene left the game paused.
		Time.timeScale = 1;
		// The loading overlay stays hidden until a level handler shows it just before loading.
		level_loading.SetActive (false);
		isLevel_clicked = false;
		page = 0;
		// An unsaved key reads as 0 and locks levels 2 to 15. Overlay n is hidden once the stored
		// value reaches n; a stored 9 hides locked2–locked9 and shows locked10–locked15.
		if (PlayerPrefs.GetInt ("HostageJungle") >= 2) {
			locked2.SetActive (false);
		} else {
			locked2.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("HostageJungle") >= 3) {
			locked3.SetActive (false);
		} else {
			locked3.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("HostageJungle") >= 4) {
			locked4.SetActive (false);
		} else {
			locked4.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("HostageJungle") >= 5) {
			locked5.SetActive (false);
		} else {
			locked5.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("HostageJungle") >= 6) {
			locked6.SetActive (false);
		} else {
			locked6.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("HostageJungle") >= 7) {
			locked7.SetActive (false);
		} else {
			locked7.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("HostageJungle") >= 8) {
			locked8.SetActive (false);
		} else {
			locked8.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("HostageJungle") >= 9) {
			locked9.SetActive (false);
		} else {
			locked9.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("HostageJungle") >= 10) {
			locked10.SetActive (false);
		} else {
			locked10.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("HostageJungle") >= 11) {
			locked11.SetActive (false);
		} else {
			locked11.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("HostageJungle") >= 12) {
			locked12.SetActive (false);
		} else {
			locked12.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("HostageJungle") >= 13) {
			locked13.SetActive (false);
		} else {
			locked13.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("HostageJungle") >= 14) {
			locked14.SetActive (false);
		} else {
			locked14.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("HostageJungle") >= 15) {
			locked15.SetActive (false);
		} else {
			locked15.SetActive (true);
		}
		
	}

	/// <summary>
	/// Has no upper bound; Update clamps page back to 2.
	/// </summary>
	public void Next()
	{
		page++;
	}
	/// <summary>
	/// Going back from page 0 gives -1, which Update turns back into 0 on the next frame.
	/// </summary>
	public void Back()
	{
		page--;
		
	}
	
	/// <summary>
	/// Clamps page to the range 0 to 2 every frame.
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
	/// Plays the click and clears isLevel_clicked, which blocks Play_mission.
	/// </summary>
	public void close_weapon_www()
	{
		Play_clip ();
		isLevel_clicked = false;
	}
	/// <summary>
	/// The click always plays; the loading overlay and the load of lv_no follow only while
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
	/// Level 1 has no progress check: 1 bomb or hostage, 2 AI spawns, 2 minutes.
	/// </summary>
	public void L1()
	{
		Play_clip ();
		level = 1;
		// Bomb disposal is checked before hostage, so it takes priority if both flags are set;
		// with neither set, isLevelMode is switched on and no bomb or hostage count is written.
		if (MissionSelectJungle.isbombsDisposal) {
			bombsInsantiate.SpawnCount = 1;
		} else if (MissionSelectJungle.isHostage) {
			HostageInsantiate.SpawnCount = 1;
		} else {
			
			MissionSelectJungle.isLevelMode = true;
		}
		// Written whatever the mode, after the branch.
		InsantiateAiS.SpawnCount = 2;
		DisplayTimer.minutes = 2;
		level_loading.SetActive (true);
		// Loading comes last so that all static values are in place before the scene changes.
		Application.LoadLevel (lv_no);
		
	}
	/// <summary>
	/// Locked while stored progress is below 2: it shows locked2, clears isLevel_clicked and skips
	/// the click. Unlocked, it sets 1 bomb or hostage, 3 AI spawns and 3 minutes.
	/// </summary>
	public void L2()
	{
		if (PlayerPrefs.GetInt("HostageJungle") >= 2)
		{	
			Play_clip ();
			locked2.SetActive(false);
			level = 2;
			if (MissionSelectJungle.isbombsDisposal) {
				bombsInsantiate.SpawnCount = 1;
			} else if (MissionSelectJungle.isHostage) {
				HostageInsantiate.SpawnCount = 1;
			}
			else {
				
				MissionSelectJungle.isLevelMode = true;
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
	/// Requires progress 3: 2 bombs or hostages, 4 AI spawns, 4 minutes.
	/// </summary>
	public void L3()
	{
		if (PlayerPrefs.GetInt("HostageJungle") >= 3)
		{
			Play_clip ();
			locked3.SetActive(false);
			level = 3;
			if (MissionSelectJungle.isbombsDisposal) {
				bombsInsantiate.SpawnCount = 2;
			} else if (MissionSelectJungle.isHostage) {
				HostageInsantiate.SpawnCount = 2;
			}
			else {
				
				MissionSelectJungle.isLevelMode = true;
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
	/// Requires progress 4: 2 bombs or hostages, 5 AI spawns, 5 minutes.
	/// </summary>
	public void L4()
	{
		if (PlayerPrefs.GetInt("HostageJungle") >= 4)
		{	
			Play_clip ();
			locked4.SetActive(false);
			level = 4;
			if (MissionSelectJungle.isbombsDisposal) {
				bombsInsantiate.SpawnCount = 2;
			} else if (MissionSelectJungle.isHostage) {
				HostageInsantiate.SpawnCount = 2;
			}
			else {
				
				MissionSelectJungle.isLevelMode = true;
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
	/// Requires progress 5: 3 bombs or hostages, 6 AI spawns, 6 minutes.
	/// </summary>
	public void L5()
	{
		if (PlayerPrefs.GetInt("HostageJungle") >= 5)
		{	
			Play_clip ();
			locked5.SetActive(false);
			level = 5;
			if (MissionSelectJungle.isbombsDisposal) {
				bombsInsantiate.SpawnCount = 3;
			} else if (MissionSelectJungle.isHostage) {
				HostageInsantiate.SpawnCount = 3;
			}
			else { 
				
				MissionSelectJungle.isLevelMode = true;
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
	/// Requires progress 6: 3 bombs or hostages, 7 AI spawns, 7 minutes.
	/// </summary>
	public void L6()                        
	{
		if (PlayerPrefs.GetInt("HostageJungle") >= 6)
		{	
			Play_clip ();
			locked6.SetActive(false);
			level = 6;
			if (MissionSelectJungle.isbombsDisposal) {
				bombsInsantiate.SpawnCount = 3;
			} else if (MissionSelectJungle.isHostage) {
				HostageInsantiate.SpawnCount = 3;
			}
			else { 
				
				MissionSelectJungle.isLevelMode = true;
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
	/// Requires progress 7: 4 bombs or hostages, 8 AI spawns, 8 minutes; when locked, it only
	/// clears isLevel_clicked.
	/// </summary>
	public void L7()
	{
		if (PlayerPrefs.GetInt("HostageJungle") >= 7)
		{	
			Play_clip ();
			locked7.SetActive(false);
			level = 7;
			if (MissionSelectJungle.isbombsDisposal) {
				bombsInsantiate.SpawnCount = 4;
			} else if (MissionSelectJungle.isHostage) {
				HostageInsantiate.SpawnCount = 4;
			}
			else { 
				
				MissionSelectJungle.isLevelMode = true;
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
	/// Requires progress 8: 4 bombs or hostages, 8 AI spawns, 7 minutes; overlays from here on are
	/// set only by Start.
	/// </summary>
	public void L8()
	{
		if (PlayerPrefs.GetInt("HostageJungle") >= 8)
		{	
			Play_clip ();
			level = 8;
			if (MissionSelectJungle.isbombsDisposal) {
				bombsInsantiate.SpawnCount = 4;
			} else if (MissionSelectJungle.isHostage) {
				HostageInsantiate.SpawnCount = 4;
			}
			else { 
				
				MissionSelectJungle.isLevelMode = true;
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
	/// Requires progress 9: 4 bombs or hostages, 9 AI spawns, 8 minutes.
	/// </summary>
	public void L9()
	{
		if (PlayerPrefs.GetInt("HostageJungle") >= 9)
		{	
			Play_clip ();
			level = 9;
			if (MissionSelectJungle.isbombsDisposal) {
				bombsInsantiate.SpawnCount = 4;
			} else if (MissionSelectJungle.isHostage) {
				HostageInsantiate.SpawnCount = 4;
			}
			else { 
				
				MissionSelectJungle.isLevelMode = true;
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
	/// Requires progress 10: 4 bombs or hostages, 10 AI spawns, 8 minutes.
	/// </summary>
	public void L10()
	{
		if (PlayerPrefs.GetInt("HostageJungle") >= 10)
		{	
			Play_clip ();
			level = 10;
			if (MissionSelectJungle.isbombsDisposal) {
				bombsInsantiate.SpawnCount = 4;
			} else if (MissionSelectJungle.isHostage) {
				HostageInsantiate.SpawnCount = 4;
			}
			else { 
				
				MissionSelectJungle.isLevelMode = true;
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
	/// Requires progress 11: 5 bombs or hostages, 11 AI spawns, 8 minutes.
	/// </summary>
	public void L11()
	{
		if (PlayerPrefs.GetInt("HostageJungle") >= 11)
		{	
			Play_clip ();
			level = 11;
			if (MissionSelectJungle.isbombsDisposal) {
				bombsInsantiate.SpawnCount = 5;
			} else if (MissionSelectJungle.isHostage) {
				HostageInsantiate.SpawnCount = 5;
			}
			else { 
				
				MissionSelectJungle.isLevelMode = true;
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
	/// Requires progress 12: 4 bombs or hostages, 11 AI spawns, 7 minutes.
	/// </summary>
	public void L12()
	{
		if (PlayerPrefs.GetInt("HostageJungle") >= 12)
		{	
			Play_clip ();
			level = 12;
			if (MissionSelectJungle.isbombsDisposal) {
				bombsInsantiate.SpawnCount = 4;
			} else if (MissionSelectJungle.isHostage) {
				HostageInsantiate.SpawnCount = 4;
			}
			else { 
				
				MissionSelectJungle.isLevelMode = true;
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
	/// Requires progress 13: 5 bombs or hostages, 12 AI spawns, 3 minutes.
	/// </summary>
	public void L13()
	{
		if (PlayerPrefs.GetInt("HostageJungle") >= 13)
		{	
			Play_clip ();
			level = 13;
			if (MissionSelectJungle.isbombsDisposal) {
				bombsInsantiate.SpawnCount = 5;
			} else if (MissionSelectJungle.isHostage) {
				HostageInsantiate.SpawnCount = 5;
			}
			else { 
				
				MissionSelectJungle.isLevelMode = true;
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
	/// Requires progress 14: 5 bombs or hostages, 13 AI spawns, 2 minutes.
	/// </summary>
	public void   L14()
	{
		if (PlayerPrefs.GetInt("HostageJungle") >= 14)
		{	
			Play_clip ();
			level = 14;
			if (MissionSelectJungle.isbombsDisposal) {
				bombsInsantiate.SpawnCount = 5;
			} else if (MissionSelectJungle.isHostage) {
				HostageInsantiate.SpawnCount = 5;
			}
			else { 
				
				MissionSelectJungle.isLevelMode = true;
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
	/// Requires progress 15, the highest value Start checks: 5 bombs or hostages, 15 AI spawns, 1
	/// minute.
	/// </summary>
	public void L15()
	{
		if (PlayerPrefs.GetInt("HostageJungle") >= 15)
		{	
			Play_clip ();
			level = 15;
			if (MissionSelectJungle.isbombsDisposal) {
				bombsInsantiate.SpawnCount = 5;
			} else if (MissionSelectJungle.isHostage) {
				HostageInsantiate.SpawnCount = 5;
			}
			else { 
				
				MissionSelectJungle.isLevelMode = true;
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
