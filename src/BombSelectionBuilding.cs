/*
 * Runs the building campaign's level-select screen: Start shows or hides a lock overlay per level
 * from the saved progress, and the L handlers re-read that progress on every press instead of
 * relying on the overlays. A handler that passes records the level in the static level field,
 * writes one spawn count for the active mode plus an AI count and a timer length into statics on
 * bombsInsantiate, HostageInsantiate, InsantiateAiS and DisplayTimer, then shows the loading
 * overlay and loads scene lv_no. Play_mission and close_weapon_www act only through
 * isLevel_clicked, while Next, Back and Update only move a page index.
 */
using UnityEngine;

/// <summary>
/// Level-select menu for the campaign whose progress is saved under "bombbuilding". It reads the
/// mode flags from MissionSelectBuilding. Level N opens once the saved value reaches N, and level 1
/// is never locked.
/// </summary>
public class BombSelectionBuilding : MonoBehaviour {

	/// <summary>
	/// Scene build index for Application.LoadLevel; every successful handler loads this one scene,
	/// so levels differ only by the statics set beforehand.
	/// </summary>
	public int lv_no;
	public AudioSource audio_source;
	public AudioClip audioclip;
	/// <summary>
	/// Loading overlay, hidden by Start and activated right before a load call.
	/// </summary>
	public GameObject level_loading;
	/// <summary>
	/// Static so the chosen level number, 1 to 15, is still readable after the scene switch.
	/// </summary>
	public static int level;
	/// <summary>
	/// Must be true for Play_mission to load; Start, close_weapon_www and every failed level check
	/// set it false.
	/// </summary>
	bool isLevel_clicked;
	public Color locked,unlocked;
	/// <summary>
	/// An active overlay means locked; levels 2 to 15 each have one.
	/// </summary>
	public GameObject locked2;
	public GameObject locked3;
	public GameObject locked4;
	public GameObject locked5;
	public GameObject locked6;
	public GameObject locked7;
	/// <summary>
	/// Moved by Next and Back, clamped to 0 to 2 by Update.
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
	/// Sets audioclip on the source each time before playing; a press on a locked level skips this
	/// call and stays silent.
	/// </summary>
	public void Play_clip()
	{
		audio_source.clip = audioclip;
		audio_source.Play();
	}
	void Start () {
		// Resets Time.timeScale to 1 so the menu does not inherit a paused or scaled time from the
		// scene before it.
		Time.timeScale = 1;
		level_loading.SetActive(false);
		isLevel_clicked = false;
		page = 0;
		// A missing "bombbuilding" key reads as 0, leaving levels 2 to 15 locked. A saved value of
		// 9 hides overlays 2 to 9 and shows 10 to 15.
		if(PlayerPrefs.GetInt("bombbuilding") >= 2)
		{
			locked2.SetActive(false);
		}
		else
		{
			locked2.SetActive(true);
		}


		if(PlayerPrefs.GetInt("bombbuilding") >= 3)
		{
			locked3.SetActive(false);
		}
		else
		{
			locked3.SetActive(true);
		}



		if(PlayerPrefs.GetInt("bombbuilding") >= 4)
		{
			locked4.SetActive(false);
		}
		else
		{
			locked4.SetActive(true);
		}



		if(PlayerPrefs.GetInt("bombbuilding") >= 5)
		{
			locked5.SetActive(false);
		}
		else
		{
			locked5.SetActive(true);
		}



		if(PlayerPrefs.GetInt("bombbuilding") >= 6)
		{
			locked6.SetActive(false);
		}
		else
		{
			locked6.SetActive(true);
		}



		if(PlayerPrefs.GetInt("bombbuilding") >= 7)
		{
			locked7.SetActive(false);
		}
		else
		{
			locked7.SetActive(true);
		}





		if(PlayerPrefs.GetInt("bombbuilding") >= 8)
		{
			locked8.SetActive(false);
		}
		else
		{
			locked8.SetActive(true);
		}



		if(PlayerPrefs.GetInt("bombbuilding") >= 9)
		{
			locked9.SetActive(false);
		}
		else
		{
			locked9.SetActive(true);
		}





		if(PlayerPrefs.GetInt("bombbuilding") >= 10)
		{
			locked10.SetActive(false);
		}
		else
		{
			locked10.SetActive(true);
		}



		if(PlayerPrefs.GetInt("bombbuilding") >= 11)
		{
			locked11.SetActive(false);
		}
		else
		{
			locked11.SetActive(true);
		}


		if(PlayerPrefs.GetInt("bombbuilding") >= 12)
		{
			locked12.SetActive(false);
		}
		else
		{
			locked12.SetActive(true);
		}



		if(PlayerPrefs.GetInt("bombbuilding") >= 13)
		{
			locked13.SetActive(false);
		}
		else
		{
			locked13.SetActive(true);
		}



		if(PlayerPrefs.GetInt("bombbuilding") >= 14)
		{
			locked14.SetActive(false);
		}
		else
		{
			locked14.SetActive(true);
		}



		// Values above 15 need no special case; every overlay just ends up hidden.
		if(PlayerPrefs.GetInt("bombbuilding") >= 15)
		{
			locked15.SetActive(false);
		}
		else
		{
			locked15.SetActive(true);
		}
	}

	public void Next()
	{
		page++;
	}
	public void Back()
	{
		page--;
	}
	/// <summary>
	/// The clamp runs once per frame, so page may briefly hold -1 or 3 right after Back or Next.
	/// </summary>
	void Update()
	{
		if(page <= 0)
		{
			page = 0;
		}
		if(page == 1)
		{

		}
		if(page >= 2)
		{
			page = 2;
		}
		if(isLevel_clicked)
		{
			
		}
	}
	/// <summary>
	/// Clears isLevel_clicked after the sound, cancelling any pending Play_mission load.
	/// </summary>
	public void close_weapon_www()
	{
		Play_clip();
		isLevel_clicked = false;
	}
	/// <summary>
	/// Without isLevel_clicked this only plays the sound. It sets no spawn or timer statics, so a
	/// load from here keeps the values from the last level handler that ran.
	/// </summary>
	public void Play_mission()
	{
		Play_clip();
		if(isLevel_clicked == true)
		{
			level_loading.SetActive(true);
			Application.LoadLevel(lv_no);
		}
	}
	/// <summary>
	/// Skips the progress check, so level 1 is always playable: mode count 1, AI count 2, 2-minute
	/// timer.
	/// </summary>
	public void L1()
	{
		Play_clip();

		Application.LoadLevel(lv_no);
		level = 1;
		// The bomb-disposal flag wins over the hostage flag when both are set. If neither is set,
		// isLevelMode becomes true and stays so, since no code in this class resets it.
		if(MissionSelectBuilding.isbombsDisposal == true)
		{
			bombsInsantiate.SpawnCount = 1;
		}else if(MissionSelectBuilding.isHostage == true)
		{
			HostageInsantiate.SpawnCount = 1;
		}
		else
		{
			MissionSelectBuilding.isLevelMode = true;	
		}

		// InsantiateAiS.SpawnCount (the AI count in the notes below) and DisplayTimer.minutes are
		// written regardless of mode.
		InsantiateAiS.SpawnCount = 2;
		DisplayTimer.minutes = 2f;
		level_loading.SetActive(true);
		Application.LoadLevel(lv_no);
	}

	/// <summary>
	/// Handlers L2 to L15 follow one pattern: a passed check plays the sound, writes the statics
	/// and loads; a failed check only clears isLevel_clicked. L2 to L6 additionally reactivate
	/// their overlay on failure. "Mode count" below is the value given to bombsInsantiate or
	/// HostageInsantiate.
	/// </summary>
	public void L2()
	{
		if(PlayerPrefs.GetInt("bombbuilding") >= 2)
		{
			Play_clip();

			locked2.SetActive(false);

			level = 2;
			if(MissionSelectBuilding.isbombsDisposal == true)
			{
				bombsInsantiate.SpawnCount = 1;
			}else if(MissionSelectBuilding.isHostage == true)
			{
				HostageInsantiate.SpawnCount = 1;
			}
			else
			{
				MissionSelectBuilding.isLevelMode = true;	
			}
			InsantiateAiS.SpawnCount = 3;
			DisplayTimer.minutes = 3f;
			level_loading.SetActive(true);
			Application.LoadLevel(lv_no);

		}else
		{
			locked2.SetActive(true);
			isLevel_clicked = false;
		}
	}
	/// <summary>
	/// Level 3 settings: mode count 2, AI count 4, 4 minutes.
	/// </summary>
	public void L3()
	{
		if(PlayerPrefs.GetInt("bombbuilding") >= 3)
		{
			Play_clip();

			locked3.SetActive(false);

			level = 3;
			if(MissionSelectBuilding.isbombsDisposal == true)
			{
				bombsInsantiate.SpawnCount = 2;
			}else if(MissionSelectBuilding.isHostage == true)
			{
				HostageInsantiate.SpawnCount = 2;
			}
			else
			{
				MissionSelectBuilding.isLevelMode = true;	
			}
			InsantiateAiS.SpawnCount = 4;
			DisplayTimer.minutes = 4f;
			level_loading.SetActive(true);
			Application.LoadLevel(lv_no);

		}else
		{
			locked3.SetActive(true);
			isLevel_clicked = false;
		}
	}
	/// <summary>
	/// Level 4 settings: mode count 2, AI count 5, 5 minutes.
	/// </summary>
	public void L4()
	{
		if(PlayerPrefs.GetInt("bombbuilding") >= 4)
		{
			Play_clip();

			locked4.SetActive(false);

			level = 4;
			if(MissionSelectBuilding.isbombsDisposal == true)
			{
				bombsInsantiate.SpawnCount = 2;
			}else if(MissionSelectBuilding.isHostage == true)
			{
				HostageInsantiate.SpawnCount = 2;
			}
			else
			{
				MissionSelectBuilding.isLevelMode = true;	
			}
			InsantiateAiS.SpawnCount = 5;
			DisplayTimer.minutes = 5f;
			level_loading.SetActive(true);
			Application.LoadLevel(lv_no);

		}else
		{
			locked4.SetActive(true);
			isLevel_clicked = false;
		}
	}
	/// <summary>
	/// Level 5 settings: mode count 3, AI count 6, 6 minutes.
	/// </summary>
	public void L5()
	{
		if(PlayerPrefs.GetInt("bombbuilding") >= 5)
		{
			Play_clip();

			locked5.SetActive(false);

			level = 5;
			if(MissionSelectBuilding.isbombsDisposal == true)
			{
				bombsInsantiate.SpawnCount = 3;
			}else if(MissionSelectBuilding.isHostage == true)
			{
				HostageInsantiate.SpawnCount = 3;
			}
			else
			{
				MissionSelectBuilding.isLevelMode = true;	
			}
			InsantiateAiS.SpawnCount = 6;
			DisplayTimer.minutes = 6f;
			level_loading.SetActive(true);
			Application.LoadLevel(lv_no);

		}else
		{
			locked5.SetActive(true);
			isLevel_clicked = false;
		}
	}
	/// <summary>
	/// Last handler that relocks its overlay on failure; level 6 uses mode count 3, AI count 7, 7
	/// minutes.
	/// </summary>
	public void L6()
	{
		if(PlayerPrefs.GetInt("bombbuilding") >= 6)
		{
			Play_clip();

			locked6.SetActive(false);

			level = 6;
			if(MissionSelectBuilding.isbombsDisposal == true)
			{
				bombsInsantiate.SpawnCount = 3;
			}else if(MissionSelectBuilding.isHostage == true)
			{
				HostageInsantiate.SpawnCount = 3;
			}
			else
			{
				MissionSelectBuilding.isLevelMode = true;	
			}
			InsantiateAiS.SpawnCount = 7;
			DisplayTimer.minutes = 7f;
			level_loading.SetActive(true);
			Application.LoadLevel(lv_no);

		}else
		{
			locked6.SetActive(true);
			isLevel_clicked = false;
		}
	}
	/// <summary>
	/// Level 7 hides its overlay when it passes but does nothing to it when it fails; mode count 4,
	/// AI count 8, 8 minutes.
	/// </summary>
	public void L7()
	{
		if(PlayerPrefs.GetInt("bombbuilding") >= 7)
		{
			Play_clip();

			locked7.SetActive(false);

			level = 7;
			if(MissionSelectBuilding.isbombsDisposal == true)
			{
				bombsInsantiate.SpawnCount = 4;
			}else if(MissionSelectBuilding.isHostage == true)
			{
				HostageInsantiate.SpawnCount = 4;
			}
			else
			{
				MissionSelectBuilding.isLevelMode = true;	
			}
			InsantiateAiS.SpawnCount = 8;
			DisplayTimer.minutes = 8f;
			level_loading.SetActive(true);
			Application.LoadLevel(lv_no);

		}else
		{
			isLevel_clicked = false;
		}
	}
	/// <summary>
	/// Level 8 and above leave overlays alone. The AI count repeats level 7's 8 while the timer
	/// falls to 7 minutes.
	/// </summary>
	public void L8()
	{
		if(PlayerPrefs.GetInt("bombbuilding") >= 8)
		{
			Play_clip();

			level = 8;
			if(MissionSelectBuilding.isbombsDisposal == true)
			{
				bombsInsantiate.SpawnCount = 4;
			}else if(MissionSelectBuilding.isHostage == true)
			{
				HostageInsantiate.SpawnCount = 4;
			}
			else
			{
				MissionSelectBuilding.isLevelMode = true;	
			}
			InsantiateAiS.SpawnCount = 8;
			DisplayTimer.minutes = 7f;
			level_loading.SetActive(true);
			Application.LoadLevel(lv_no);

		}else
		{
			isLevel_clicked = false;
		}
	}
	/// <summary>
	/// Level 9 settings: mode count 4, AI count 9, 8 minutes.
	/// </summary>
	public void L9()
	{
		if(PlayerPrefs.GetInt("bombbuilding") >= 9)
		{
			Play_clip();

			level = 9;
			if(MissionSelectBuilding.isbombsDisposal == true)
			{
				bombsInsantiate.SpawnCount = 4;
			}else if(MissionSelectBuilding.isHostage == true)
			{
				HostageInsantiate.SpawnCount = 4;
			}
			else
			{
				MissionSelectBuilding.isLevelMode = true;	
			}
			InsantiateAiS.SpawnCount = 9;
			DisplayTimer.minutes = 8f;
			level_loading.SetActive(true);
			Application.LoadLevel(lv_no);

		}else
		{
			isLevel_clicked = false;
		}
	}
	/// <summary>
	/// Level 10 settings: mode count 4, AI count 10, 8 minutes.
	/// </summary>
	public void L10()
	{
		if(PlayerPrefs.GetInt("bombbuilding") >= 10)
		{
			Play_clip();

			level = 10;
			if(MissionSelectBuilding.isbombsDisposal == true)
			{
				bombsInsantiate.SpawnCount = 4;
			}else if(MissionSelectBuilding.isHostage == true)
			{
				HostageInsantiate.SpawnCount = 4;
			}
			else
			{
				MissionSelectBuilding.isLevelMode = true;	
			}
			InsantiateAiS.SpawnCount = 10;
			DisplayTimer.minutes = 8f;
			level_loading.SetActive(true);
			Application.LoadLevel(lv_no);

		}else
		{
			isLevel_clicked = false;
		}
	}
	/// <summary>
	/// Level 11 settings: mode count 5, AI count 11, 8 minutes.
	/// </summary>
	public void L11()
	{
		if(PlayerPrefs.GetInt("bombbuilding") >= 11)
		{
			Play_clip();

			level = 11;
			if(MissionSelectBuilding.isbombsDisposal == true)
			{
				bombsInsantiate.SpawnCount = 5;
			}else if(MissionSelectBuilding.isHostage == true)
			{
				HostageInsantiate.SpawnCount = 5;
			}
			else
			{
				MissionSelectBuilding.isLevelMode = true;	
			}
			InsantiateAiS.SpawnCount = 11;
			DisplayTimer.minutes = 8f;
			level_loading.SetActive(true);
			Application.LoadLevel(lv_no);

		}else
		{
			isLevel_clicked = false;
		}
	}
	/// <summary>
	/// Level 12 keeps the AI count at 11 but drops the mode count to 4 and the timer to 7 minutes.
	/// </summary>
	public void L12()
	{
		if(PlayerPrefs.GetInt("bombbuilding") >= 12)
		{
			Play_clip();

			level = 12;
			if(MissionSelectBuilding.isbombsDisposal == true)
			{
				bombsInsantiate.SpawnCount = 4;
			}else if(MissionSelectBuilding.isHostage == true)
			{
				HostageInsantiate.SpawnCount = 4;
			}
			else
			{
				MissionSelectBuilding.isLevelMode = true;	
			}
			InsantiateAiS.SpawnCount = 11;
			DisplayTimer.minutes = 7f;
			level_loading.SetActive(true);
			Application.LoadLevel(lv_no);

		}else
		{
			isLevel_clicked = false;
		}
	}
	/// <summary>
	/// Levels 13 to 15 trade time for AI count: level 13 has 12, mode count 5 and only 3 minutes.
	/// </summary>
	public void L13()
	{
		if(PlayerPrefs.GetInt("bombbuilding") >= 13)
		{
			Play_clip();

			level = 13;
			if(MissionSelectBuilding.isbombsDisposal == true)
			{
				bombsInsantiate.SpawnCount = 5;
			}else if(MissionSelectBuilding.isHostage == true)
			{
				HostageInsantiate.SpawnCount = 5;
			}
			else
			{
				MissionSelectBuilding.isLevelMode = true;	
			}
			InsantiateAiS.SpawnCount = 12;
			DisplayTimer.minutes = 3f;
			level_loading.SetActive(true);
			Application.LoadLevel(lv_no);

		}else
		{
			isLevel_clicked = false;
		}
	}
	/// <summary>
	/// Level 14 settings: mode count 5, AI count 13, 2 minutes.
	/// </summary>
	public void L14()
	{
		if(PlayerPrefs.GetInt("bombbuilding") >= 14)
		{
			Play_clip();

			level = 14;
			if(MissionSelectBuilding.isbombsDisposal == true)
			{
				bombsInsantiate.SpawnCount = 5;
			}else if(MissionSelectBuilding.isHostage == true)
			{
				HostageInsantiate.SpawnCount = 5;
			}
			else
			{
				MissionSelectBuilding.isLevelMode = true;	
			}
			InsantiateAiS.SpawnCount = 13;
			DisplayTimer.minutes = 2f;
			level_loading.SetActive(true);
			Application.LoadLevel(lv_no);

		}else
		{
			isLevel_clicked = false;
		}
	}
	/// <summary>
	/// Largest AI count and shortest timer of all fifteen levels: AI count 15, mode count 5, 1
	/// minute.
	/// </summary>
	public void L15()
	{
		if(PlayerPrefs.GetInt("bombbuilding") >= 15)
		{
			Play_clip();

			level = 15;
			if(MissionSelectBuilding.isbombsDisposal == true)
			{
				bombsInsantiate.SpawnCount = 5;
			}else if(MissionSelectBuilding.isHostage == true)
			{
				HostageInsantiate.SpawnCount = 5;
			}
			else
			{
				MissionSelectBuilding.isLevelMode = true;	
			}
			InsantiateAiS.SpawnCount = 15;
			DisplayTimer.minutes = 1f;
			level_loading.SetActive(true);
			Application.LoadLevel(lv_no);

		}else
		{
			isLevel_clicked = false;
		}
	}
}
