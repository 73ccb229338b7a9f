/*
 * Runs a fifteen-level select screen driven by one saved integer under "bombAssult". Start turns
 * each lock overlay for levels 2 to 15 on or off from that integer. Each handler L1 to L15 checks
 * the integer again, then writes the level's settings into static fields on bombsInsantiate,
 * HostageInsantiate, InsantiateAiS, DisplayTimer and this class, shows the loading overlay and
 * loads scene lv_no. Static fields are not tied to this menu's objects, so the values persist
 * across the scene change. Which spawn counter gets written depends on the MissionSelectAssult
 * mode flags, so those must be set before a level button is pressed.
 */
using UnityEngine;

public class BombSelectionAssult : MonoBehaviour {

	/// <summary>
	/// Build index passed to Application.LoadLevel by every level handler and by Play_mission; all
	/// fifteen levels load this same scene and differ only in the static values written just
	/// before.
	/// </summary>
	public int lv_no;
	public AudioSource audio_source;
	public AudioClip audioclip;
	/// <summary>
	/// Overlay hidden in Start and shown immediately before each load.
	/// </summary>
	public GameObject level_loading;
	/// <summary>
	/// Selected level number, 1 to 15, written by the handler that loads; being static, it persists
	/// after this menu's scene is replaced.
	/// </summary>
	public static int level;
	/// <summary>
	/// Gate checked by Play_mission; cleared in Start, by close_weapon_www and by every level
	/// handler whose progress check fails.
	/// </summary>
	bool isLevel_clicked;
	public Color locked,unlocked;
	/// <summary>
	/// Lock overlays for levels 2 to 15, where active means locked; level 1 has no overlay.
	/// </summary>
	public GameObject locked2;
	public GameObject locked3;
	public GameObject locked4;
	public GameObject locked5;
	public GameObject locked6;
	public GameObject locked7;
	/// <summary>
	/// Page index changed by Next and Back and held between 0 and 2 by Update.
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
	/// Reassigns the clip before each play, so the source plays audioclip even if its clip was
	/// changed elsewhere; a press on a locked level never reaches this call and stays silent.
	/// </summary>
	public void Play_clip()
	{
		audio_source.clip = audioclip;
		audio_source.Play();
	}
	void Start () {
		// Restores normal time flow in case the previous scene left Time.timeScale at another
		// value such as 0.
		Time.timeScale = 1;
		level_loading.SetActive(false);
		isLevel_clicked = false;
		page = 0;
		// PlayerPrefs.GetInt returns 0 for a missing key, so with no saved progress every overlay
		// from 2 to 15 is active. Each level N is tested with >= N: a saved value of 5 unlocks 2
		// to 5 and keeps 6 to 15 locked.
		if(PlayerPrefs.GetInt("bombAssult") >= 2)
		{
			locked2.SetActive(false);
		}
		else
		{
			locked2.SetActive(true);
		}


		if(PlayerPrefs.GetInt("bombAssult") >= 3)
		{
			locked3.SetActive(false);
		}
		else
		{
			locked3.SetActive(true);
		}



		if(PlayerPrefs.GetInt("bombAssult") >= 4)
		{
			locked4.SetActive(false);
		}
		else
		{
			locked4.SetActive(true);
		}



		if(PlayerPrefs.GetInt("bombAssult") >= 5)
		{
			locked5.SetActive(false);
		}
		else
		{
			locked5.SetActive(true);
		}



		if(PlayerPrefs.GetInt("bombAssult") >= 6)
		{
			locked6.SetActive(false);
		}
		else
		{
			locked6.SetActive(true);
		}



		if(PlayerPrefs.GetInt("bombAssult") >= 7)
		{
			locked7.SetActive(false);
		}
		else
		{
			locked7.SetActive(true);
		}





		if(PlayerPrefs.GetInt("bombAssult") >= 8)
		{
			locked8.SetActive(false);
		}
		else
		{
			locked8.SetActive(true);
		}



		if(PlayerPrefs.GetInt("bombAssult") >= 9)
		{
			locked9.SetActive(false);
		}
		else
		{
			locked9.SetActive(true);
		}





		if(PlayerPrefs.GetInt("bombAssult") >= 10)
		{
			locked10.SetActive(false);
		}
		else
		{
			locked10.SetActive(true);
		}



		if(PlayerPrefs.GetInt("bombAssult") >= 11)
		{
			locked11.SetActive(false);
		}
		else
		{
			locked11.SetActive(true);
		}


		if(PlayerPrefs.GetInt("bombAssult") >= 12)
		{
			locked12.SetActive(false);
		}
		else
		{
			locked12.SetActive(true);
		}



		if(PlayerPrefs.GetInt("bombAssult") >= 13)
		{
			locked13.SetActive(false);
		}
		else
		{
			locked13.SetActive(true);
		}



		if(PlayerPrefs.GetInt("bombAssult") >= 14)
		{
			locked14.SetActive(false);
		}
		else
		{
			locked14.SetActive(true);
		}



		// Last check; saved values above 15 simply leave every overlay hidden.
		if(PlayerPrefs.GetInt("bombAssult") >= 15)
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
	/// Next and Back change page without bounds, so between a call and the next frame page can sit at -1
	/// or 3. This clamp pulls it back to 0 or 2.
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
	/// Plays the sound and clears isLevel_clicked, so a following Play_mission press loads nothing.
	/// </summary>
	public void close_weapon_www()
	{
		Play_clip();
		isLevel_clicked = false;
	}
	/// <summary>
	/// Loads only while isLevel_clicked is true; otherwise just the sound plays. It writes none of
	/// the static spawn or timer values, so the scene starts with whatever an earlier handler left
	/// in them.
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
	/// No progress check, so level 1 always loads, with mode count 1, InsantiateAiS 2 and a
	/// 2-minute timer.
	/// </summary>
	public void L1()
	{
		Play_clip();

		Application.LoadLevel(lv_no);
		level = 1;
		// Bomb disposal is tested before hostage, so if both flags are true only
		// bombsInsantiate.SpawnCount changes; with neither, isLevelMode is set true, and nothing
		// in this class sets it back to false.
		if(MissionSelectAssult.isbombsDisposal == true)
		{
			bombsInsantiate.SpawnCount = 1;
		}else if(MissionSelectAssult.isHostage == true)
		{
			HostageInsantiate.SpawnCount = 1;
		}
		else
		{
			MissionSelectAssult.isLevelMode = true;	
		}

		// Written in every mode, after the mode branch.
		InsantiateAiS.SpawnCount = 2;
		DisplayTimer.minutes = 2f;
		level_loading.SetActive(true);
		Application.LoadLevel(lv_no);
	}

	/// <summary>
	/// L2 to L15 share one shape: if saved progress reaches N, play the sound, write the statics
	/// and load; if not, clear isLevel_clicked and load nothing. "Mode count" below is the value
	/// given to bombsInsantiate or HostageInsantiate. L2 to L6 also force their overlay on when the
	/// check fails.
	/// </summary>
	public void L2()
	{
		if(PlayerPrefs.GetInt("bombAssult") >= 2)
		{
			Play_clip();

			locked2.SetActive(false);

			level = 2;
			if(MissionSelectAssult.isbombsDisposal == true)
			{
				bombsInsantiate.SpawnCount = 1;
			}else if(MissionSelectAssult.isHostage == true)
			{
				HostageInsantiate.SpawnCount = 1;
			}
			else
			{
				MissionSelectAssult.isLevelMode = true;	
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
	/// Level 3: mode count 2, InsantiateAiS 4, timer 4 minutes.
	/// </summary>
	public void L3()
	{
		if(PlayerPrefs.GetInt("bombAssult") >= 3)
		{
			Play_clip();

			locked3.SetActive(false);

			level = 3;
			if(MissionSelectAssult.isbombsDisposal == true)
			{
				bombsInsantiate.SpawnCount = 2;
			}else if(MissionSelectAssult.isHostage == true)
			{
				HostageInsantiate.SpawnCount = 2;
			}
			else
			{
				MissionSelectAssult.isLevelMode = true;	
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
	/// Level 4: mode count 2, InsantiateAiS 5, timer 5 minutes.
	/// </summary>
	public void L4()
	{
		if(PlayerPrefs.GetInt("bombAssult") >= 4)
		{
			Play_clip();

			locked4.SetActive(false);

			level = 4;
			if(MissionSelectAssult.isbombsDisposal == true)
			{
				bombsInsantiate.SpawnCount = 2;
			}else if(MissionSelectAssult.isHostage == true)
			{
				HostageInsantiate.SpawnCount = 2;
			}
			else
			{
				MissionSelectAssult.isLevelMode = true;	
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
	/// Level 5: mode count 3, InsantiateAiS 6, timer 6 minutes.
	/// </summary>
	public void L5()
	{
		if(PlayerPrefs.GetInt("bombAssult") >= 5)
		{
			Play_clip();

			locked5.SetActive(false);

			level = 5;
			if(MissionSelectAssult.isbombsDisposal == true)
			{
				bombsInsantiate.SpawnCount = 3;
			}else if(MissionSelectAssult.isHostage == true)
			{
				HostageInsantiate.SpawnCount = 3;
			}
			else
			{
				MissionSelectAssult.isLevelMode = true;	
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
	/// Level 6 is the last handler that turns its overlay back on when locked; mode count 3,
	/// InsantiateAiS 7, 7 minutes.
	/// </summary>
	public void L6()
	{
		if(PlayerPrefs.GetInt("bombAssult") >= 6)
		{
			Play_clip();

			locked6.SetActive(false);

			level = 6;
			if(MissionSelectAssult.isbombsDisposal == true)
			{
				bombsInsantiate.SpawnCount = 3;
			}else if(MissionSelectAssult.isHostage == true)
			{
				HostageInsantiate.SpawnCount = 3;
			}
			else
			{
				MissionSelectAssult.isLevelMode = true;	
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
	/// Level 7 hides its overlay on success but leaves it as is on failure; mode count 4,
	/// InsantiateAiS 8, 8 minutes.
	/// </summary>
	public void L7()
	{
		if(PlayerPrefs.GetInt("bombAssult") >= 7)
		{
			Play_clip();

			locked7.SetActive(false);

			level = 7;
			if(MissionSelectAssult.isbombsDisposal == true)
			{
				bombsInsantiate.SpawnCount = 4;
			}else if(MissionSelectAssult.isHostage == true)
			{
				HostageInsantiate.SpawnCount = 4;
			}
			else
			{
				MissionSelectAssult.isLevelMode = true;	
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
	/// From level 8 on, handlers never touch an overlay. InsantiateAiS stays at 8 as in level 7
	/// while the timer drops back to 7 minutes.
	/// </summary>
	public void L8()
	{
		if(PlayerPrefs.GetInt("bombAssult") >= 8)
		{
			Play_clip();

			level = 8;
			if(MissionSelectAssult.isbombsDisposal == true)
			{
				bombsInsantiate.SpawnCount = 4;
			}else if(MissionSelectAssult.isHostage == true)
			{
				HostageInsantiate.SpawnCount = 4;
			}
			else
			{
				MissionSelectAssult.isLevelMode = true;	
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
	/// Level 9: mode count 4, InsantiateAiS 9, timer 8 minutes.
	/// </summary>
	public void L9()
	{
		if(PlayerPrefs.GetInt("bombAssult") >= 9)
		{
			Play_clip();

			level = 9;
			if(MissionSelectAssult.isbombsDisposal == true)
			{
				bombsInsantiate.SpawnCount = 4;
			}else if(MissionSelectAssult.isHostage == true)
			{
				HostageInsantiate.SpawnCount = 4;
			}
			else
			{
				MissionSelectAssult.isLevelMode = true;	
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
	/// Level 10: mode count 4, InsantiateAiS 10, timer 8 minutes.
	/// </summary>
	public void L10()
	{
		if(PlayerPrefs.GetInt("bombAssult") >= 10)
		{
			Play_clip();

			level = 10;
			if(MissionSelectAssult.isbombsDisposal == true)
			{
				bombsInsantiate.SpawnCount = 4;
			}else if(MissionSelectAssult.isHostage == true)
			{
				HostageInsantiate.SpawnCount = 4;
			}
			else
			{
				MissionSelectAssult.isLevelMode = true;	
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
	/// Level 11: mode count 5, InsantiateAiS 11, timer 8 minutes.
	/// </summary>
	public void L11()
	{
		if(PlayerPrefs.GetInt("bombAssult") >= 11)
		{
			Play_clip();

			level = 11;
			if(MissionSelectAssult.isbombsDisposal == true)
			{
				bombsInsantiate.SpawnCount = 5;
			}else if(MissionSelectAssult.isHostage == true)
			{
				HostageInsantiate.SpawnCount = 5;
			}
			else
			{
				MissionSelectAssult.isLevelMode = true;	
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
	/// Level 12 lowers the mode count from 5 to 4 and the timer from 8 to 7 minutes, keeping
	/// InsantiateAiS at 11.
	/// </summary>
	public void L12()
	{
		if(PlayerPrefs.GetInt("bombAssult") >= 12)
		{
			Play_clip();

			level = 12;
			if(MissionSelectAssult.isbombsDisposal == true)
			{
				bombsInsantiate.SpawnCount = 4;
			}else if(MissionSelectAssult.isHostage == true)
			{
				HostageInsantiate.SpawnCount = 4;
			}
			else
			{
				MissionSelectAssult.isLevelMode = true;	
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
	/// From level 13 the timer shrinks sharply while InsantiateAiS keeps rising: 12 for
	/// InsantiateAiS, 3 minutes, mode count 5.
	/// </summary>
	public void L13()
	{
		if(PlayerPrefs.GetInt("bombAssult") >= 13)
		{
			Play_clip();

			level = 13;
			if(MissionSelectAssult.isbombsDisposal == true)
			{
				bombsInsantiate.SpawnCount = 5;
			}else if(MissionSelectAssult.isHostage == true)
			{
				HostageInsantiate.SpawnCount = 5;
			}
			else
			{
				MissionSelectAssult.isLevelMode = true;	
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
	/// Level 14: mode count 5, InsantiateAiS 13, timer 2 minutes.
	/// </summary>
	public void L14()
	{
		if(PlayerPrefs.GetInt("bombAssult") >= 14)
		{
			Play_clip();

			level = 14;
			if(MissionSelectAssult.isbombsDisposal == true)
			{
				bombsInsantiate.SpawnCount = 5;
			}else if(MissionSelectAssult.isHostage == true)
			{
				HostageInsantiate.SpawnCount = 5;
			}
			else
			{
				MissionSelectAssult.isLevelMode = true;	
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
	/// Level 15 has the largest InsantiateAiS count of all fifteen, 15, and the shortest timer, 1
	/// minute; mode count 5.
	/// </summary>
	public void L15()
	{
		if(PlayerPrefs.GetInt("bombAssult") >= 15)
		{
			Play_clip();

			level = 15;
			if(MissionSelectAssult.isbombsDisposal == true)
			{
				bombsInsantiate.SpawnCount = 5;
			}else if(MissionSelectAssult.isHostage == true)
			{
				HostageInsantiate.SpawnCount = 5;
			}
			else
			{
				MissionSelectAssult.isLevelMode = true;	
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
