/*
 * Drives the level-select menu. Start reads the highest unlocked level from the PlayerPrefs key
 * "level" and shows a lock overlay for each of levels 2 to 15 above it. Each Ln button handler
 * checks that same value. For an unlocked level it writes the static spawn counts and timer that
 * the next scene's spawners read, then shows the loading panel and loads scene lv_no. The
 * MissionSelect mode flags decide whether the bomb count, the hostage count or isLevelMode is
 * written.
 */
using UnityEngine;

public class managerSelection : MonoBehaviour {
	/// <summary>
	/// Build index loaded by Play_mission and by every Ln handler, so the levels differ only in the
	/// static values written before the load.
	/// </summary>
	public int lv_no;
	public AudioSource audio_source;
	public AudioClip audioclip;
	

	public GameObject borderwindow_pannel;
	public GameObject level_loading;
	/// <summary>
	/// Static, so it is shared by every instance and keeps its value across scene loads. This class
	/// only ever sets it false, and Update hides the border panel while it is true.
	/// </summary>
	public static bool isLevel_clicked;
	public Color locked;
	public Color unlocked;
	public GameObject locked2;
	public GameObject locked3;
	public GameObject locked4;
	public GameObject locked5;
	public GameObject locked6;
	public GameObject locked7;
	/// <summary>
	/// Menu page index moved by Next and Back and clamped to 0..2 in Update.
	/// </summary>
	int page;

	public GameObject locked8;
	public GameObject locked9;
	public GameObject locked10;
	public GameObject locked11;
	public GameObject locked12;
	public GameObject locked13;
	public GameObject locked14;
	public GameObject locked15;
	/// <summary>
	/// Level number from 1 to 15, written by the Ln handler that starts a level. Being static, it
	/// stays readable after the scene loads.
	/// </summary>
	public static int level;

	/// <summary>
	/// Assigns the shared click clip before playing, replacing whatever clip the source held.
	/// </summary>
	public void Play_clip ()  
	{
		audio_source.clip = audioclip;             
		audio_source.Play();
	}

    	// Use this for initialization
	void Start () {
		borderwindow_pannel.SetActive (true);

		// Time.timeScale is global and survives scene loads, so it is reset to 1 here in case the
		// menu is reached from a scene that left it at another value.
		Time.timeScale = 1;
			level_loading.SetActive (false);
		// Starting with no level chosen keeps Update from hiding the border panel and stops
		// Play_mission from loading.
		isLevel_clicked = false;
					
			
			page = 0;
			
// PlayerPrefs.GetInt returns 0 when "level" was never saved, so a fresh install shows all fourteen
// locks. With a saved 5, locks 2 to 5 are hidden and locks 6 to 15 are shown.
if (PlayerPrefs.GetInt ("level") >= 2) {
				
				locked2.SetActive (false);
			} else {
				locked2.SetActive (true);
			}
			
			if (PlayerPrefs.GetInt ("level") >= 3) {
				
				locked3.SetActive (false);
			} else {
				locked3.SetActive (true);
			}
			
		
			
			if (PlayerPrefs.GetInt ("level") >= 4) {
				
				locked4.SetActive (false);
			} else {
				locked4.SetActive (true);
			}
			
			if (PlayerPrefs.GetInt ("level") >= 5) {
				
				locked5.SetActive (false);
			} else {
				locked5.SetActive (true);
			}
			
			if (PlayerPrefs.GetInt ("level") >= 6) {
				
				locked6.SetActive (false);
			} else {
				locked6.SetActive (true);
			}
			
			if (PlayerPrefs.GetInt ("level") >= 7) {
				
				locked7.SetActive (false);
			} else {
				locked7.SetActive (true);
			}
			if (PlayerPrefs.GetInt ("level") >= 8) {
				
				locked8.SetActive (false);
			} else {
				locked8.SetActive (true);
			}
			
			if (PlayerPrefs.GetInt ("level") >= 9) {
				
				locked9.SetActive (false);
			} else {
				locked9.SetActive (true);
			}
			
			if (PlayerPrefs.GetInt ("level") >= 10) {
				
				locked10.SetActive (false);
			} else {
				locked10.SetActive (true);
			}
			
			if (PlayerPrefs.GetInt ("level") >= 11) {
				
				locked11.SetActive (false);
			} else {
				locked11.SetActive (true);
			}
			
			if (PlayerPrefs.GetInt ("level") >= 12) {
				
				locked12.SetActive (false);
			} else {
				locked12.SetActive (true);
			}
			
			
			if (PlayerPrefs.GetInt ("level") >= 13) {
				
				locked13.SetActive (false);
			} else {
				locked13.SetActive (true);
			}
			
			if (PlayerPrefs.GetInt ("level") >= 14) {
				
				locked14.SetActive (false);
			} else {
				locked14.SetActive (true);
			}
			
			if (PlayerPrefs.GetInt ("level") >= 15) {
				locked15.SetActive (false);
			} else {
				locked15.SetActive (true);
			}	
	}

	public void Next() {
		page++;
	}

	public void Back() {
		page--;
	}
	
	// Update is called once per frame
	void Update () {

		// Next and Back can move page out of range for a frame, and it is pulled back here.
		if (page <= 0) 
		{
			page = 0;
		}
		
		if (page == 1) 
		{
			
		}
		
		if (page >= 2) 
		{
			page = 2;
		}

		// Re-hides the panel on every frame while a level is clicked, not just once.
		if (isLevel_clicked == true) 
		{
			borderwindow_pannel.SetActive (false);
	
		}
	
	}

	/// <summary>
	/// Clearing isLevel_clicked after showing the panel stops Update from hiding it again on the
	/// next frame.
	/// </summary>
	public void close_weapon_www() 
	{
		Play_clip ();
		borderwindow_pannel.SetActive (true);
		isLevel_clicked = false;
	}

	/// <summary>
	/// Always plays the click sound, but loads only while isLevel_clicked is true, which this class
	/// never sets itself.
	/// </summary>
	public void Play_mission() {
		Play_clip ();
		if (isLevel_clicked == true) 
		{
			
			level_loading.SetActive(true);
			// Loads with whatever static spawn counts and timer were last written, because this
			// path writes none itself.
			Application.LoadLevel(lv_no);
		}
	}
	/// <summary>
	/// Level 1 skips the unlock check. Static fields keep their values across
	/// Application.LoadLevel, so every Ln must set them before loading. Bomb disposal is tested
	/// first, so it wins if both mode flags are set. isLevelMode is set to true here and cleared
	/// by the other MissionSelect handlers.
	/// </summary>
	public void L1() {



		Play_clip ();
		// L1 values: 1 bomb or hostage, 2 AI spawns and a 2-minute timer.
		level = 1;

		// Only one mode counter is written per selection; the counter of the other mode is left as
		// it was.
		if (MissionSelect.isbombsDisposal == true) {
			bombsInsantiate.SpawnCount = 1;
		} else if (MissionSelect.isHostage == true) {
			HostageInsantiate.SpawnCount = 1;
		} else {
			MissionSelect.isLevelMode = true;
		}
		// The AI count and the timer are written in every mode, so they apply to bomb, hostage and
		// level missions alike.
		InsantiateAiS.SpawnCount = 2;
		DisplayTimer.minutes = 2;




		level_loading.SetActive (true);
		Application.LoadLevel (lv_no);
	
	}

	/// <summary>
	/// Runs only when the saved level is at least 2. It sets 1 bomb or hostage, 3 AI spawns and 2
	/// minutes.
	/// </summary>
	public void  L2(){ 
		if (PlayerPrefs.GetInt ("level") >= 2) {
			Play_clip ();
			locked2.SetActive (false);
			level = 2;
			
			if (MissionSelect.isbombsDisposal == true) {
				bombsInsantiate.SpawnCount = 1;
			} else if (MissionSelect.isHostage == true) {
				HostageInsantiate.SpawnCount = 1;
			} else {
				MissionSelect.isLevelMode = true;
			}
			InsantiateAiS.SpawnCount = 3;
			DisplayTimer.minutes = 2;
			
			
			level_loading.SetActive (true);
			Application.LoadLevel (lv_no);
		} else {
			// On a locked level the overlay is reshown and the selection is cleared, so
			// Play_mission will not load.
			locked2.SetActive(true);
			isLevel_clicked =false;
		}
		}

	/// <summary>
	/// Needs a saved level of at least 3. It sets 2 bombs or hostages, 4 AI spawns and 3 minutes.
	/// </summary>
	public void L3() 
	{ 

		if (PlayerPrefs.GetInt ("level") >= 3) {
			Play_clip ();
			locked3.SetActive (false);
			level = 3;


			if (MissionSelect.isbombsDisposal == true) {
				bombsInsantiate.SpawnCount = 2;
			} else if (MissionSelect.isHostage == true) {
				HostageInsantiate.SpawnCount = 2;
			} else {
				MissionSelect.isLevelMode = true;
			}
			
			
			InsantiateAiS.SpawnCount = 4;
			DisplayTimer.minutes = 3;
			
			
			level_loading.SetActive (true);
			Application.LoadLevel (lv_no);
		} 
		else {
			locked3.SetActive(true);
			isLevel_clicked =false;
		}

	}



	
	/// <summary>
	/// Needs a saved level of at least 4. It sets 2 bombs or hostages, 5 AI spawns and 4 minutes.
	/// </summary>
	public void L4() { 	if (PlayerPrefs.GetInt ("level") >= 4) {


			Play_clip ();
			locked4.SetActive (false);
			level = 4;



			if (MissionSelect.isbombsDisposal == true) {
				bombsInsantiate.SpawnCount = 2;
			} else if (MissionSelect.isHostage == true) {
				HostageInsantiate.SpawnCount = 2;
			} else {
				MissionSelect.isLevelMode = true;
			}

			
			InsantiateAiS.SpawnCount = 5;
			DisplayTimer.minutes = 4;
			
			level_loading.SetActive(true);
			Application.LoadLevel(lv_no);
		}
		else {
			locked4.SetActive (true);
			isLevel_clicked = false;
		}}
	
	
	/// <summary>
	/// Needs a saved level of at least 5. It sets 3 bombs or hostages, 6 AI spawns and 5 minutes.
	/// </summary>
	public void L5() {if (PlayerPrefs.GetInt ("level") >= 5) {


			Play_clip ();
			locked5.SetActive (false);
			level = 5;



			if (MissionSelect.isbombsDisposal == true) {
				bombsInsantiate.SpawnCount = 3;
			} else if (MissionSelect.isHostage == true) {
				HostageInsantiate.SpawnCount = 3;
			} else {
				MissionSelect.isLevelMode = true;
			}
			
			InsantiateAiS.SpawnCount = 6;
			DisplayTimer.minutes = 5;
			
			level_loading.SetActive (true);
			Application.LoadLevel (lv_no);
		}
		else {
			locked5.SetActive (true);
			isLevel_clicked = false;
		}}
	
	/// <summary>
	/// Needs a saved level of at least 6. It sets 3 bombs or hostages, 7 AI spawns and 5 minutes.
	/// </summary>
	public void L6() {if (PlayerPrefs.GetInt ("level") >= 6) {

			
			Play_clip ();
			locked6.SetActive (false);
			level = 6;
			


			if (MissionSelect.isbombsDisposal == true) {
				bombsInsantiate.SpawnCount = 3;
			} else if (MissionSelect.isHostage == true) {
				HostageInsantiate.SpawnCount = 3;
			} else {
				MissionSelect.isLevelMode = true;
			}

			
			InsantiateAiS.SpawnCount = 7;
			DisplayTimer.minutes = 5;
			
			level_loading.SetActive(true);
			Application.LoadLevel(lv_no);
		}
		else {
			locked6.SetActive (true);
			isLevel_clicked = false;
		}}
	
	/// <summary>
	/// Needs a saved level of at least 7. It sets 4 bombs or hostages, 8 AI spawns and 5 minutes.
	/// When locked it only clears isLevel_clicked and leaves locked7 as Start set it.
	/// </summary>
	public void L7() {if (PlayerPrefs.GetInt ("level") >= 7) {

			Play_clip ();
			locked7.SetActive (false);
			level = 7;


			if (MissionSelect.isbombsDisposal == true) {
				bombsInsantiate.SpawnCount = 4;
			} else if (MissionSelect.isHostage == true) {
				HostageInsantiate.SpawnCount = 4;
			} else {
				MissionSelect.isLevelMode = true;
			}
			
			InsantiateAiS.SpawnCount = 8;
			DisplayTimer.minutes = 5;
			
			
			level_loading.SetActive(true);
			Application.LoadLevel(lv_no);
		}

		else {

			isLevel_clicked = false;
		}}
	
	/// <summary>
	/// Needs a saved level of at least 8. It sets 4 bombs or hostages, 9 AI spawns and 6 minutes.
	/// Neither branch touches locked8; only Start sets that overlay.
	/// </summary>
	public void L8() {
		if (PlayerPrefs.GetInt ("level") >= 8) {

			
			Play_clip ();
			level = 8;
			



			if (MissionSelect.isbombsDisposal == true) {
				bombsInsantiate.SpawnCount = 4;
			} else if (MissionSelect.isHostage == true) {
				HostageInsantiate.SpawnCount = 4;
			} else {
				MissionSelect.isLevelMode = true;
			}
			
			
			InsantiateAiS.SpawnCount = 9;
			DisplayTimer.minutes = 6;
			
			level_loading.SetActive(true);
			Application.LoadLevel(lv_no);
		}
		else {
			
			isLevel_clicked = false;
		}}
	
	/// <summary>
	/// Needs a saved level of at least 9. It sets 4 bombs or hostages, 9 AI spawns and 5 minutes.
	/// </summary>
	public void L9() {
		if (PlayerPrefs.GetInt ("level") >= 9) {
			
			
			Play_clip ();
			level = 9;
			



			if (MissionSelect.isbombsDisposal == true) {
				bombsInsantiate.SpawnCount = 4;
			} else if (MissionSelect.isHostage == true) {
				HostageInsantiate.SpawnCount = 4;
			} else {
				MissionSelect.isLevelMode = true;
			}
			
			InsantiateAiS.SpawnCount = 9;
			DisplayTimer.minutes = 5;
			
			level_loading.SetActive(true);
			Application.LoadLevel(lv_no);
		}
		
		else {
			
			isLevel_clicked = false;
		}}
	
	/// <summary>
	/// Needs a saved level of at least 10. It sets 4 bombs or hostages, 10 AI spawns and 8 minutes.
	/// </summary>
	public void L10() {
		if (PlayerPrefs.GetInt ("level") >= 10) {
			
			
			Play_clip ();
			level = 10;

			if (MissionSelect.isbombsDisposal == true) {
				bombsInsantiate.SpawnCount = 4;
			} else if (MissionSelect.isHostage == true) {
				HostageInsantiate.SpawnCount = 4;
			} else {
				MissionSelect.isLevelMode = true;
			}
			

			InsantiateAiS.SpawnCount = 10;
			DisplayTimer.minutes = 8;
			
			level_loading.SetActive(true);
			Application.LoadLevel(lv_no);
		}
		else {
			
			isLevel_clicked = false;
		}}
	
	/// <summary>
	/// Needs a saved level of at least 11. It sets 5 bombs or hostages, 11 AI spawns and 8 minutes.
	/// </summary>
	public void L11() {
		if (PlayerPrefs.GetInt ("level") >= 11) {
			
			
			Play_clip ();
			level = 11;
			
			if (MissionSelect.isbombsDisposal == true) {
				bombsInsantiate.SpawnCount = 5;
			} else if (MissionSelect.isHostage == true) {
				HostageInsantiate.SpawnCount = 5;
			} else {
				MissionSelect.isLevelMode = true;
			}
			

			InsantiateAiS.SpawnCount = 11;
			DisplayTimer.minutes = 8;
			
			level_loading.SetActive(true);
			Application.LoadLevel(lv_no);
		}
		
		else {
			
			isLevel_clicked = false;
		}}
	
	/// <summary>
	/// Needs a saved level of at least 12. It sets 4 bombs or hostages, 11 AI spawns and 7 minutes.
	/// </summary>
	public void L12() {
		if (PlayerPrefs.GetInt ("level") >= 12) {
			
			Play_clip ();
			level = 12;




			if (MissionSelect.isbombsDisposal == true) {
				bombsInsantiate.SpawnCount = 4;
			} else if (MissionSelect.isHostage == true) {
				HostageInsantiate.SpawnCount = 4;
			} else {
				MissionSelect.isLevelMode = true;
			}
			
			InsantiateAiS.SpawnCount = 11;
			DisplayTimer.minutes = 7;
			
			level_loading.SetActive(true);
			Application.LoadLevel(lv_no);
		}
		
		else {
			
			isLevel_clicked = false;
		}
	}
	
	/// <summary>
	/// Needs a saved level of at least 13. It sets 5 bombs or hostages, 12 AI spawns and 3 minutes.
	/// </summary>
	public void L13() {

		if (PlayerPrefs.GetInt ("level") >= 13) {
			
			Play_clip ();
			level = 13;
			

			if (MissionSelect.isbombsDisposal == true) {
				bombsInsantiate.SpawnCount = 5;
			} else if (MissionSelect.isHostage == true) {
				HostageInsantiate.SpawnCount = 5;
			} else {
				MissionSelect.isLevelMode = true;
			}

			
			InsantiateAiS.SpawnCount = 12;
			DisplayTimer.minutes = 3;
			
			level_loading.SetActive(true);
			Application.LoadLevel(lv_no);
		}
		else {
			isLevel_clicked = false;
		}}
	
	
	/// <summary>
	/// Needs a saved level of at least 14. It sets 5 bombs or hostages, 13 AI spawns and 2 minutes.
	/// </summary>
	public void L14() {
		if (PlayerPrefs.GetInt ("level") >= 14) {
			
			Play_clip ();
			level = 14;
			

			if (MissionSelect.isbombsDisposal == true) {
				bombsInsantiate.SpawnCount = 5;
			} else if (MissionSelect.isHostage == true) {
				HostageInsantiate.SpawnCount = 5;
			} else {
				MissionSelect.isLevelMode = true;
			}
				
			InsantiateAiS.SpawnCount = 13;
			DisplayTimer.minutes = 2;
			
			level_loading.SetActive(true);
			Application.LoadLevel(lv_no);
		}
		else {
			isLevel_clicked = false;
		}}
	
	
	/// <summary>
	/// Needs a saved level of at least 15. It sets 5 bombs or hostages, 15 AI spawns and 4 minutes.
	/// </summary>
	public void L15() {

		if (PlayerPrefs.GetInt ("level") >= 15) {
			
			Play_clip ();
			level = 15;



			if (MissionSelect.isbombsDisposal == true) {
				bombsInsantiate.SpawnCount = 5;
			} else if (MissionSelect.isHostage == true) {
				HostageInsantiate.SpawnCount = 5;
			} else {
				MissionSelect.isLevelMode = true;
			}

		InsantiateAiS.SpawnCount = 15;
		DisplayTimer.minutes = 4;
		
		level_loading.SetActive (true);
		Application.LoadLevel (lv_no);
		}
		else {
			isLevel_clicked = false;
		}}
	
}
