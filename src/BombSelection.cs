/*
 * Drives a level-select screen. On Start it reads the saved progress integer under the "level3"
 * key and shows a lock overlay on each level button from 2 to 15 whose number is above that value.
 * Each L-method is a button handler: it checks the same saved value, then writes static settings
 * into other classes before loading scene lv_no. Those settings are the level number, the
 * objective spawn count, the AI spawn count and the timer minutes. Which objective count is
 * written depends on MissionSelect's mode flags. Update clamps the page counter and hides the
 * border panel while isLevel_clicked is true.
 */
using UnityEngine;
using UnityEngine.UI;

public class BombSelection : MonoBehaviour {
	/// <summary>
	/// Build index of the scene every level button loads; levels differ only by the static values
	/// written before the load, not by scene.
	/// </summary>
	public int lv_no;
	public AudioSource audio_source;
	public AudioClip audioclip;
	public GameObject borderwindow_pannel;
	public GameObject level_loading;
	/// <summary>
	/// While true, Update keeps the border panel hidden and Play_mission is allowed to load;
	/// close_weapon_www and the locked branches of the level methods set it back to false.
	/// </summary>
	bool isLevel_clicked;
	public Color locked;
	public Color unlocked;
	public GameObject locked2;
	public GameObject locked3;
	public GameObject locked4;
	public GameObject locked5;
	public GameObject locked6;
	public GameObject locked7;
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
	/// Static, so it keeps its value across the scene load; holds the number of the last level
	/// started, 1 to 15.
	/// </summary>
	public static int level;


	/// <summary>
	/// The clip is assigned on every call, so the shared source always plays this click sound even
	/// if another clip was set on it before.
	/// </summary>
	public void Play_clip()
	{
		audio_source.clip = audioclip;
		audio_source.Play ();
	}

	/// <summary>
	/// Time.timeScale is set back to 1 so time runs on this screen even if it was left at 0 before
	/// this scene loaded.
	/// </summary>
	void Start () {
		borderwindow_pannel.SetActive (true);
		Time.timeScale = 1;
		level_loading.SetActive (false);
		isLevel_clicked = false;
		page = 0;

		//level2
		if (PlayerPrefs.GetInt ("level3") >= 2) {
			// GetInt returns 0 for a missing key, so on a fresh install every overlay from 2 to 15
			// is shown and only level 1 is open. Example: a stored 5 hides overlays 2 to 5 and
			// shows 6 to 15.
			locked2.SetActive (false);
		} else {
			locked2.SetActive (true);
		
		}
		//level3
		if (PlayerPrefs.GetInt ("level3") >= 3) {
			locked3.SetActive (false);
		} else {
			locked3.SetActive (true);
		}

		//level4
		if (PlayerPrefs.GetInt ("level3") >= 4) {
			locked4.SetActive (false);
		} else {
			locked4.SetActive (true);
		}
		//level5

		if (PlayerPrefs.GetInt ("level3") >= 5) {
			locked5.SetActive (false);
		} else {
			locked5.SetActive (true);
		}
		//level6

		if (PlayerPrefs.GetInt ("level3") >= 6) {
			locked6.SetActive (false);
		} else {
			locked6.SetActive (true);
		}

		//level7
		if (PlayerPrefs.GetInt ("level3") >= 7) {
			locked7.SetActive (false);
		} else {
			locked7.SetActive (true);
		}
		//level8
		if (PlayerPrefs.GetInt ("level3") >= 8) {
			locked8.SetActive (false);
		} else {
			locked8.SetActive (true);
		}
		//level9
		if (PlayerPrefs.GetInt ("level3") >= 9) {
			locked9.SetActive (false);
		} else {
			locked9.SetActive (true);
		}
		//level10
		if (PlayerPrefs.GetInt ("level3") >= 10) {
			locked10.SetActive (false);
		} else {
			locked10.SetActive (true);
		}
		//level11
		if (PlayerPrefs.GetInt ("level3") >= 11) {
			locked11.SetActive (false);
		} else {
			locked11.SetActive (true);
		}
		//level12
		if (PlayerPrefs.GetInt ("level3") >= 12) {
			locked12.SetActive (false);
		} else {
			locked12.SetActive (true);
		}
		//level13
		if (PlayerPrefs.GetInt ("level3") >= 13) {
			locked13.SetActive (false);
		} else {
			locked13.SetActive (true);
		}
		//level14
		if (PlayerPrefs.GetInt ("level3") >= 14) {
			locked14.SetActive (false);
		} else {
			locked14.SetActive (true);
		}
		//level15
		if (PlayerPrefs.GetInt ("level3") >= 15) {
			locked15.SetActive (false);
		} else {
			locked15.SetActive (true);
		}
	}


	public void Next(){
		page++;
	}

	public void Back()
	{
		page--;
	}
	
	/// <summary>
	/// Next and Back change page without bounds, so page is clamped to the range 0 to 2 here, once per
	/// frame.
	/// </summary>
	void Update () {
		if (page <= 0) {
			page = 0;
		}
		if (page>= 2) {
			page = 2;
		}
		// Checked every frame, so the panel is hidden again even if something else turns it on
		// while the flag is set.
		if (isLevel_clicked) {
			borderwindow_pannel.SetActive (false);
		} 
	}

	/// <summary>
	/// Undoes the selection state: shows the border panel again and clears the flag so Update stops
	/// hiding it.
	/// </summary>
	public void close_weapon_www()
	{
		Play_clip ();
		borderwindow_pannel.SetActive (true);
		isLevel_clicked = false;
	}

	/// <summary>
	/// Plays the click sound on every call but loads scene lv_no only when the flag is set, showing
	/// the loading overlay first.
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
	/// Level 1 has no unlock check and no lock overlay, so its button always starts a level.
	/// </summary>
	public void L1()
	{
		Play_clip ();
		Application.LoadLevel (lv_no);
		level = 1;
		// Bomb disposal wins when both mode flags are true. If neither flag is set, the level-mode
		// flag is raised instead. Only one of the three is written, so the other two keep whatever
		// values they held before.
		if (MissionSelect.isbombsDisposal) {
			bombsInsantiate.SpawnCount = 1;
		} else if (MissionSelect.isHostage) {
			HostageInsantiate.SpawnCount = 1;
		}else{
			MissionSelect.isLevelMode = true;
		}
		// The AI count and timer are written whatever the mode.
		InsantiateAiS.SpawnCount = 2;
		DisplayTimer.minutes = 2;
		level_loading.SetActive (true);
		Application.LoadLevel (lv_no);
	}
	public void L2()
	{
		// The saved value is checked again on click, not only in Start, so a locked button just
		// shows its overlay and clears the flag.
		if (PlayerPrefs.GetInt ("level3") >= 2) {
			Play_clip ();
			locked2.SetActive (false);
			level = 2;
			if (MissionSelect.isbombsDisposal) {
				bombsInsantiate.SpawnCount = 1;
			} else if (MissionSelect.isHostage) {
				HostageInsantiate.SpawnCount = 1;
			}else{
				MissionSelect.isLevelMode = true;
			}
			InsantiateAiS.SpawnCount = 3;
			DisplayTimer.minutes = 3;
			level_loading.SetActive (true);
			// Every static is written before LoadLevel, so each already holds this level's values
			// when the new scene starts.
			Application.LoadLevel (lv_no);
		} else {
			locked2.SetActive (true);
			isLevel_clicked = false;
		}
	}

	public void L3()
	{
		if (PlayerPrefs.GetInt ("level3") >= 3) {
			Play_clip ();
			locked3.SetActive (false);
			level = 3;
			if (MissionSelect.isbombsDisposal) {
				// Objective counts for levels 1 to 15 are 1,1,2,2,3,3,4,4,4,4,5,4,5,5,5.
				bombsInsantiate.SpawnCount = 2;
			} else if (MissionSelect.isHostage) {
				HostageInsantiate.SpawnCount = 2;
			}else{
				MissionSelect.isLevelMode = true;
			}
			// AI counts for levels 1 to 15 are 2,3,4,5,6,7,8,8,9,10,11,11,12,13,15.
			InsantiateAiS.SpawnCount = 4;
			// Timer minutes for levels 1 to 15 are 2,3,4,5,6,7,8,7,8,8,8,7,3,2,1.
			DisplayTimer.minutes = 4;
			level_loading.SetActive (true);
			Application.LoadLevel (lv_no);
		} else {
			locked3.SetActive (true);
			isLevel_clicked = false;
		}
	}

	public void L4()
	{
		if (PlayerPrefs.GetInt ("level3") >= 4) {
			Play_clip ();
			locked4.SetActive (false);
			level = 4;
			if (MissionSelect.isbombsDisposal) {
				bombsInsantiate.SpawnCount = 2;
			} else if (MissionSelect.isHostage) {
				HostageInsantiate.SpawnCount = 2;
			}else{
				MissionSelect.isLevelMode = true;
			}
			InsantiateAiS.SpawnCount = 5;
			DisplayTimer.minutes = 5;
			level_loading.SetActive (true);
			Application.LoadLevel (lv_no);
		} else {
			locked4.SetActive (true);
			isLevel_clicked = false;
		}
	}
	/// <summary>
	/// Worked case: with a stored 6 in bomb disposal mode, L5 passes the check and sets level 5, 3
	/// bombs, 6 AI and 6 minutes, then loads lv_no.
	/// </summary>
	public void L5()
	{
		if (PlayerPrefs.GetInt ("level3") >= 5) {
			Play_clip ();
			locked5.SetActive (false);
			level = 5;
			if (MissionSelect.isbombsDisposal) {
				bombsInsantiate.SpawnCount = 3;
			} else if (MissionSelect.isHostage) {
				HostageInsantiate.SpawnCount = 3;
			}else{
				MissionSelect.isLevelMode = true;
			}
			InsantiateAiS.SpawnCount = 6;
			DisplayTimer.minutes = 6;
			level_loading.SetActive (true);
			Application.LoadLevel (lv_no);
		} else {
			locked5.SetActive (true);
			isLevel_clicked = false;
		}
	}
	public void L6()
	{
		if (PlayerPrefs.GetInt ("level3") >= 6) {
			Play_clip ();
			locked6.SetActive (false);
			level = 6;
			if (MissionSelect.isbombsDisposal) {
				bombsInsantiate.SpawnCount = 3;
			} else if (MissionSelect.isHostage) {
				HostageInsantiate.SpawnCount = 3;
			}else{
				MissionSelect.isLevelMode = true;
			}
			InsantiateAiS.SpawnCount = 7;
			DisplayTimer.minutes = 7;
			level_loading.SetActive (true);
			Application.LoadLevel (lv_no);
		} else {
			locked6.SetActive (true);
			isLevel_clicked = false;
		}
	}
	/// <summary>
	/// From level 7 on, neither branch touches the lock overlay, so it keeps the state Start gave
	/// it.
	/// </summary>
	public void L7()
	{
		if (PlayerPrefs.GetInt ("level3") >= 7) {
			Play_clip ();
			locked7.SetActive (false);
			level = 7;
			if (MissionSelect.isbombsDisposal) {
				bombsInsantiate.SpawnCount = 4;
			} else if (MissionSelect.isHostage) {
				HostageInsantiate.SpawnCount = 4;
			}else{
				MissionSelect.isLevelMode = true;
			}
			InsantiateAiS.SpawnCount = 8;
			DisplayTimer.minutes = 8;
			level_loading.SetActive (true);
			Application.LoadLevel (lv_no);
		} else {
			isLevel_clicked = false;
		}
	}
	/// <summary>
	/// The timer drops back to 7 minutes here while the AI count stays at 8, as in L7.
	/// </summary>
	public void L8()
	{
		if (PlayerPrefs.GetInt ("level3") >= 8) {
			Play_clip ();
			level = 8;
			if (MissionSelect.isbombsDisposal) {
				bombsInsantiate.SpawnCount = 4;
			} else if (MissionSelect.isHostage) {
				HostageInsantiate.SpawnCount = 4;
			}else{
				MissionSelect.isLevelMode = true;
			}
			InsantiateAiS.SpawnCount = 8;
			DisplayTimer.minutes = 7;
			level_loading.SetActive (true);
			Application.LoadLevel (lv_no);
		} else {
			isLevel_clicked = false;
		}
	}
	public void L9()
	{
		if (PlayerPrefs.GetInt ("level3") >= 9) {
			Play_clip ();
			level = 9;
			if (MissionSelect.isbombsDisposal) {
				bombsInsantiate.SpawnCount = 4;
			} else if (MissionSelect.isHostage) {
				HostageInsantiate.SpawnCount = 4;
			}else{
				MissionSelect.isLevelMode = true;
			}
			InsantiateAiS.SpawnCount = 9;
			DisplayTimer.minutes = 8;
			level_loading.SetActive (true);
			Application.LoadLevel (lv_no);
		} else {
			isLevel_clicked = false;
		}
	}

	public void L10()
	{
		if (PlayerPrefs.GetInt ("level3") >= 10) {
			Play_clip ();
			level = 10;
			if (MissionSelect.isbombsDisposal) {
				bombsInsantiate.SpawnCount = 4;
			} else if (MissionSelect.isHostage) {
				HostageInsantiate.SpawnCount = 4;
			}else{
				MissionSelect.isLevelMode = true;
			}
			InsantiateAiS.SpawnCount = 10;
			DisplayTimer.minutes = 8;
			level_loading.SetActive (true);
			Application.LoadLevel (lv_no);
		} else {
			isLevel_clicked = false;
		}
	}

	public void L11()
	{
		if (PlayerPrefs.GetInt ("level3") >= 11) {
			Play_clip ();
			level = 11;
			if (MissionSelect.isbombsDisposal) {
				bombsInsantiate.SpawnCount = 5;
			} else if (MissionSelect.isHostage) {
				HostageInsantiate.SpawnCount = 5;
			}else{
				MissionSelect.isLevelMode = true;
			}
			InsantiateAiS.SpawnCount = 11;
			DisplayTimer.minutes = 8;
			level_loading.SetActive (true);
			Application.LoadLevel (lv_no);
		} else {
			isLevel_clicked = false;
		}
	}

	/// <summary>
	/// Same AI count as L11 (11), but one fewer objective (4) and one minute less (7).
	/// </summary>
	public void L12()
	{
		if (PlayerPrefs.GetInt ("level3") >= 12) {
			Play_clip ();
			level = 12;
			if (MissionSelect.isbombsDisposal) {
				bombsInsantiate.SpawnCount = 4;
			} else if (MissionSelect.isHostage) {
				HostageInsantiate.SpawnCount = 4;
			}else{
				MissionSelect.isLevelMode = true;
			}
			InsantiateAiS.SpawnCount = 11;
			DisplayTimer.minutes = 7;
			level_loading.SetActive (true);
			Application.LoadLevel (lv_no);
		} else {
			isLevel_clicked = false;
		}
	}

	/// <summary>
	/// From here the timer shrinks sharply, to 3, 2, then 1 minute for levels 13 to 15, while the
	/// AI count keeps rising to 15.
	/// </summary>
	public void L13()
	{
		if (PlayerPrefs.GetInt ("level3") >= 13) {
			Play_clip ();
			level = 13;
			if (MissionSelect.isbombsDisposal) {
				bombsInsantiate.SpawnCount = 5;
			} else if (MissionSelect.isHostage) {
				HostageInsantiate.SpawnCount = 5;
			}else{
				MissionSelect.isLevelMode = true;
			}
			InsantiateAiS.SpawnCount = 12;
			DisplayTimer.minutes = 3;
			level_loading.SetActive (true);
			Application.LoadLevel (lv_no);
		} else {
			isLevel_clicked = false;
		}
	}

	public void L14()
	{
		if (PlayerPrefs.GetInt ("level3") >= 14) {
			Play_clip ();
			level = 14;
			if (MissionSelect.isbombsDisposal) {
				bombsInsantiate.SpawnCount = 5;
			} else if (MissionSelect.isHostage) {
				HostageInsantiate.SpawnCount = 5;
			}else{
				MissionSelect.isLevelMode = true;
			}
			InsantiateAiS.SpawnCount = 13;
			DisplayTimer.minutes = 2;
			level_loading.SetActive (true);
			Application.LoadLevel (lv_no);
		} else {
			isLevel_clicked = false;
		}
	}

	public void L15()
	{
		if (PlayerPrefs.GetInt ("level3") >= 15) {
			Play_clip ();
			level = 15;
			if (MissionSelect.isbombsDisposal) {
				bombsInsantiate.SpawnCount = 5;
			} else if (MissionSelect.isHostage) {
				HostageInsantiate.SpawnCount = 5;
			}else{
				MissionSelect.isLevelMode = true;
			}
			// Largest AI count of any level, paired with the shortest timer of 1 minute.
			InsantiateAiS.SpawnCount = 15;
			DisplayTimer.minutes = 1;
			level_loading.SetActive (true);
			Application.LoadLevel (lv_no);
		} else {
			// Locked branch: no sound and no load; only the flag is cleared.
			isLevel_clicked = false;
		}
	}

}
