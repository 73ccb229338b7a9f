/*
 * Drives a fifteen-level selection menu. Start reads the saved integer under the PlayerPrefs key
 * level2 and shows or hides a lock overlay for levels two to fifteen, and each level handler
 * checks that same value again before loading. An accepted press writes several statics: its own
 * level number, spawn counts on other classes, timer minutes and a mode flag. It then shows the
 * loading panel and loads scene lv_no, so every level runs in one scene set up through those
 * statics. The MissionSelect flags choose which spawner gets the count.
 */
using UnityEngine;
using UnityEngine.UI;

public class HostageSelection : MonoBehaviour {




	/// <summary>
	/// Build index of the scene loaded by every level handler and by Play_mission; levels differ
	/// only through the statics written before the load.
	/// </summary>
	public int lv_no;
	public AudioSource audio_source ;
	public AudioClip audioclip;
    public GameObject borderwindow_pannel; 
	public GameObject level_loading;
    /// <summary>
    /// Gates Play_mission, and while true makes Update hide the border panel each frame; Start,
    /// close_weapon_www and the locked branches of L2 to L15 set it to false.
    /// </summary>
    bool isLevel_clicked ;
    public Color locked;
    public Color unlocked;
    /// <summary>
    /// Lock overlays for levels two to fifteen: Start hides overlay n when the saved progress is at
    /// least n, and shows it otherwise.
    /// </summary>
    public GameObject locked2;
    public GameObject locked3;
    public GameObject locked4;
    public GameObject locked5;
    public GameObject locked6;
    public GameObject locked7;
   
	/// <summary>
	/// Page index of the level list, changed by Next and Back and clamped by Update; nothing else
	/// in this class reads it.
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
	/// Static, so the chosen level number remains readable after Application.LoadLevel replaces
	/// this scene's objects.
	/// </summary>
	public static int level;

	/// <summary>
	/// Reassigns audioclip before Play so the source plays the click from its start; the locked
	/// branches of the level handlers never call this, so a locked press is silent.
	/// </summary>
	public void Play_clip()
	{
		audio_source.clip = audioclip;
		audio_source.Play (); 
	}
    // Use this for initialization
    void Start ()
    {
		borderwindow_pannel.SetActive(true);
        // timeScale is global and survives scene loads, so it is reset here to let time-driven
        // behaviour in the menu run at normal speed whatever value the previous scene left.
        Time.timeScale = 1;
        // Hidden on entry; each accepted level press switches it on just before LoadLevel.
        level_loading.SetActive(false);
        isLevel_clicked = false;

		page = 0;

        // GetInt returns 0 for a missing key, so on a first run every overlay from 2 to 15 is
        // shown and only L1 can load. With a saved 5, overlays 2 to 5 are hidden and 6 to 15
        // shown.
        if (PlayerPrefs.GetInt("level2") >= 2)
        {
			locked2.SetActive(false);
        }
        else
        {
			locked2.SetActive(true);
        }
        if (PlayerPrefs.GetInt("level2") >= 3)
        {
			locked3.SetActive(false);
        }
        else
        {
			locked3.SetActive(true);
        }
		if (PlayerPrefs.GetInt("level2") >= 4)
		{
			locked4.SetActive(false);
		}
		else
		{
			locked4.SetActive(true);
		}
		if (PlayerPrefs.GetInt("level2") >= 5)
		{
			locked5.SetActive(false);
		}
		else
		{
			locked5.SetActive(true);
		}

		if (PlayerPrefs.GetInt("level2") >= 6)
		{
			locked6.SetActive(false);
		}
		else
		{
			locked6.SetActive(true);
		}
		if (PlayerPrefs.GetInt("level2") >= 7)
		{
			locked7.SetActive(false);
		}
		else
		{
			locked7.SetActive(true);
		}

		if (PlayerPrefs.GetInt("level2") >= 8)
		{
			locked8.SetActive(false);
		}
		else
		{
			locked8.SetActive(true);
		}
		if (PlayerPrefs.GetInt("level2") >= 9)
		{
			locked9.SetActive(false);
		}
		else
		{
			locked9.SetActive(true);
		}
		if (PlayerPrefs.GetInt("level2") >= 10)
		{
			locked10.SetActive(false);
		}
		else
		{
			locked10.SetActive(true);
		}
		if (PlayerPrefs.GetInt("level2") >= 11)
		{
			locked11.SetActive(false);
		}
		else
		{
			locked11.SetActive(true);
		}

		if (PlayerPrefs.GetInt("level2") >= 12)
		{
			locked12.SetActive(false);
		}
		else
		{
			locked12.SetActive(true);
		}

		if (PlayerPrefs.GetInt("level2") >= 13)
		{
			locked13.SetActive(false);
		}
		else
		{
			locked13.SetActive(true);
		}
	
		if (PlayerPrefs.GetInt("level2") >= 14)
		{
			locked14.SetActive(false);
		}
		else
		{
			locked14.SetActive(true);
		}
		if (PlayerPrefs.GetInt("level2") >= 15)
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
    // Update is called once per frame
    void Update ()
    {

        // Next and Back change page without bounds and the clamp to 0..2 happens only here, so
        // between a press and the next frame page can read -1 or 3.
        if(page <= 0)
        {
            page = 0;

        }
        if (page >= 2)
        {
            page = 2;
        
        }

        if (isLevel_clicked)
        {
            
			// Hides the panel on every frame the flag stays true; close_weapon_www shows it again
			// and clears the flag.
			borderwindow_pannel.SetActive(false);
        }





    }

	public void close_weapon_www()
	{
		Play_clip ();
		borderwindow_pannel.SetActive (true);
	    isLevel_clicked = false;
	}
    /// <summary>
    /// Loads lv_no only when isLevel_clicked is true, otherwise it just plays the click; it writes
    /// none of the per-level statics, so the scene gets whatever they currently hold.
    /// </summary>
    public void Play_mission()
    {
		Play_clip ();

        if (isLevel_clicked)
        {
			level_loading.SetActive(true);
            Application.LoadLevel(lv_no);
        }

    }

    /// <summary>
    /// Level one has no progress check, so this press always loads.
    /// </summary>
    public void L1()
    {
		Play_clip ();

		level = 1;

		// Bomb disposal is tested before hostage, so with both flags set only bombsInsantiate gets
		// a count; with neither set, isLevelMode is raised and no spawner count is written.
		if (MissionSelect.isbombsDisposal)
		{

			bombsInsantiate.SpawnCount = 1;


		}
		else if (MissionSelect.isHostage)
		{
			HostageInsantiate.SpawnCount = 1;
		}
		else{
			MissionSelect.isLevelMode = true;
		}

		// These must be set before LoadLevel so the new scene reads them on start;
		// HostageInsantiate.Start, for one, copies SpawnCount into total_hostages.
		InsantiateAiS.SpawnCount = 2;
		DisplayTimer.minutes = 2;
		// Shown before LoadLevel so the panel is up while the scene changes.
		level_loading.SetActive(true);
		Application.LoadLevel(lv_no);
    }

    /// <summary>
    /// Same steps as L1 behind a progress check of at least 2; L3 to L15 repeat this with their own
    /// threshold and values.
    /// </summary>
    public void L2()
    {
        if (PlayerPrefs.GetInt("level2") >= 2)
        {
			Play_clip ();
            locked2.SetActive(false);

			level = 2;

			if (MissionSelect.isbombsDisposal)
			{

				bombsInsantiate.SpawnCount = 1;


			}
			else if (MissionSelect.isHostage)
			{
				HostageInsantiate.SpawnCount = 1;
			}
			else{
				MissionSelect.isLevelMode = true;
			}

			InsantiateAiS.SpawnCount = 3;
			DisplayTimer.minutes = 3;
			level_loading.SetActive(true);
			Application.LoadLevel(lv_no);




        }
        else
        {
		
          	// On a locked press the overlay is switched back on and the flag cleared, with no
          	// sound and no load.
          	locked2.SetActive(true);
          
            isLevel_clicked = false;
        }

    }

    public void L3()
    {
        if (PlayerPrefs.GetInt("level2") >= 3)
        {
			Play_clip ();
            locked3.SetActive(false);

			level = 3;

			if (MissionSelect.isbombsDisposal)
			{

				bombsInsantiate.SpawnCount = 2;


			}
			else if (MissionSelect.isHostage)
			{
				// With 2 here, HostageInsantiate.Start in the loaded scene copies 2 into
				// total_hostages, and its Update spawns one Enemy per frame, at SpawnPosition[1]
				// and then SpawnPosition[0]; the scene needs at least that many spawn positions.
				HostageInsantiate.SpawnCount = 2;
			}
			else{
				MissionSelect.isLevelMode = true;
			}


			InsantiateAiS.SpawnCount = 4;
			DisplayTimer.minutes = 4;
			level_loading.SetActive(true);
			Application.LoadLevel(lv_no);



        }else{
			
			locked3.SetActive(true);
		

			isLevel_clicked = false;
		}
	

    }



    public void L4()
    {
        if (PlayerPrefs.GetInt("level2") >= 4)
        {
			Play_clip ();
            locked4.SetActive(false);
			level = 4;
			if (MissionSelect.isbombsDisposal)
			{

				bombsInsantiate.SpawnCount = 2;


			}
			else if (MissionSelect.isHostage)
			{
				HostageInsantiate.SpawnCount = 2;
			}
			else{
				MissionSelect.isLevelMode = true;
			}

			InsantiateAiS.SpawnCount = 5;
			DisplayTimer.minutes = 5;
			level_loading.SetActive(true);
			Application.LoadLevel(lv_no);


        }
        else
        {
			
			locked4.SetActive(true);
			
			isLevel_clicked = false;
		}
    }

	public void L5()
	{
		if (PlayerPrefs.GetInt("level2") >= 5)
		{
			Play_clip ();
			locked5.SetActive(false);
			level = 5;
			if (MissionSelect.isbombsDisposal)
			{

				bombsInsantiate.SpawnCount = 3;


			}
			else if (MissionSelect.isHostage)
			{
				HostageInsantiate.SpawnCount = 3;
			}
			else{
				MissionSelect.isLevelMode = true;
			}

			InsantiateAiS.SpawnCount = 6;
			DisplayTimer.minutes = 6;
			level_loading.SetActive(true);
			Application.LoadLevel(lv_no);


		}
		else
		{
			
			locked5.SetActive(true);
			
			isLevel_clicked = false;
		}
	}

	public void L6()
	{
		if (PlayerPrefs.GetInt("level2") >= 6)
		{
			Play_clip ();
			locked6.SetActive(false);
			level = 6;
			if (MissionSelect.isbombsDisposal)
			{

				bombsInsantiate.SpawnCount = 3;


			}
			else if (MissionSelect.isHostage)
			{
				HostageInsantiate.SpawnCount = 3;
			}
			else{
				MissionSelect.isLevelMode = true;
			}

			InsantiateAiS.SpawnCount = 7;
			DisplayTimer.minutes = 7;
			level_loading.SetActive(true);
			Application.LoadLevel(lv_no);


		}
		else
		{
			
			locked6.SetActive(true);
			
			isLevel_clicked = false;
		}
	}

	/// <summary>
	/// From L7 on, the locked branch only clears isLevel_clicked and leaves the overlay as Start
	/// set it.
	/// </summary>
	public void L7()
	{
		if (PlayerPrefs.GetInt("level2") >= 7)
		{
			Play_clip ();
			locked7.SetActive(false);
			level = 7;
			if (MissionSelect.isbombsDisposal)
			{

				bombsInsantiate.SpawnCount = 4;


			}
			else if (MissionSelect.isHostage)
			{
				HostageInsantiate.SpawnCount = 4;
			}
			else{
				MissionSelect.isLevelMode = true;
			}

			InsantiateAiS.SpawnCount = 8;
			DisplayTimer.minutes = 8;
			level_loading.SetActive(true);
			Application.LoadLevel(lv_no);


		}
		else
		{
			
			isLevel_clicked = false;
		}
	}

	public void L8()
	{
		if (PlayerPrefs.GetInt("level2") >= 8)
		{
			Play_clip ();
			level = 8;
			if (MissionSelect.isbombsDisposal)
			{

				bombsInsantiate.SpawnCount = 4;


			}
			else if (MissionSelect.isHostage)
			{
				HostageInsantiate.SpawnCount = 4;
			}
			else{
				MissionSelect.isLevelMode = true;
			}

			InsantiateAiS.SpawnCount = 8;
			// L8 keeps L7's AI count of 8 but sets one minute less; from here the minutes stop
			// rising with the level and fall to 1 by L15.
			DisplayTimer.minutes = 7;
			level_loading.SetActive(true);
			Application.LoadLevel(lv_no);


		}
		else
		{
			
			isLevel_clicked = false;
		}
	}



	public void L9()
	{
        if (PlayerPrefs.GetInt("level2") >= 9)
		{
			Play_clip ();
			level = 9;
			if (MissionSelect.isbombsDisposal)
			{

				bombsInsantiate.SpawnCount = 4;


			}
			else if (MissionSelect.isHostage)
			{
				HostageInsantiate.SpawnCount = 4;
			}
			else{
				MissionSelect.isLevelMode = true;
			}

			InsantiateAiS.SpawnCount = 9;
			DisplayTimer.minutes = 8;
			level_loading.SetActive(true);
			Application.LoadLevel(lv_no);


		}
		else
		{
			
			isLevel_clicked = false;
		}
	}
	public void L10()
	{
        if (PlayerPrefs.GetInt("level2") >= 10)
		{
			Play_clip ();
			level = 10;
			if (MissionSelect.isbombsDisposal)
			{

				bombsInsantiate.SpawnCount = 4;


			}
			else if (MissionSelect.isHostage)
			{
				HostageInsantiate.SpawnCount = 4;
			}
			else{
				MissionSelect.isLevelMode = true;
			}


			InsantiateAiS.SpawnCount = 10;
			DisplayTimer.minutes = 8;
			level_loading.SetActive(true);
			Application.LoadLevel(lv_no);


		}
		else
		{
			
			isLevel_clicked = false;
		}
	}
	public void L11()
	{
        if (PlayerPrefs.GetInt("level2") >= 11)
		{
			Play_clip ();
			level = 11;
			if (MissionSelect.isbombsDisposal)
			{

				bombsInsantiate.SpawnCount = 5;


			}
			else if (MissionSelect.isHostage)
			{
				HostageInsantiate.SpawnCount = 5;
			}
			else{
				MissionSelect.isLevelMode = true;
			}

			InsantiateAiS.SpawnCount = 11;
			DisplayTimer.minutes = 8;
			level_loading.SetActive(true);
			Application.LoadLevel(lv_no);


		}
		else
		{
			
			isLevel_clicked = false;
		}
	}
	public void L12()
	{
        if (PlayerPrefs.GetInt("level2") >= 12)
		{
			Play_clip ();
			level = 12;
			if (MissionSelect.isbombsDisposal)
			{

				// L12 gives the spawner 4, lower than the 5 set by L11, while the AI count stays
				// at 11.
				bombsInsantiate.SpawnCount = 4;


			}
			else if (MissionSelect.isHostage)
			{
				HostageInsantiate.SpawnCount = 4;
			}
			else{
				MissionSelect.isLevelMode = true;
			}

			InsantiateAiS.SpawnCount = 11;
			DisplayTimer.minutes = 7;
			level_loading.SetActive(true);
			Application.LoadLevel(lv_no);


		}
		else
		{
			
			isLevel_clicked = false;
		}
	}
	public void L13()
	{
        if (PlayerPrefs.GetInt("level2") >= 13)
		{
			Play_clip ();
			level = 13;
			if (MissionSelect.isbombsDisposal)
			{

				bombsInsantiate.SpawnCount = 5;


			}
			else if (MissionSelect.isHostage)
			{
				HostageInsantiate.SpawnCount = 5;
			}
			else{
				MissionSelect.isLevelMode = true;
			}

			InsantiateAiS.SpawnCount = 12;
			DisplayTimer.minutes = 3;
			level_loading.SetActive(true);
			Application.LoadLevel(lv_no);


		}
		else
		{
			
			isLevel_clicked = false;
		}
	}
	public void L14()
	{
        if (PlayerPrefs.GetInt("level2") >= 14)
		{
			Play_clip ();
			level = 14;
			if (MissionSelect.isbombsDisposal)
			{

				bombsInsantiate.SpawnCount = 5;


			}
			else if (MissionSelect.isHostage)
			{
				HostageInsantiate.SpawnCount = 5;
			}
			else{
				MissionSelect.isLevelMode = true;
			}

			InsantiateAiS.SpawnCount = 13;
			DisplayTimer.minutes = 2;
			level_loading.SetActive(true);
			Application.LoadLevel(lv_no);


		}
		else
		{
			
			isLevel_clicked = false;
		}
	}
	public void L15()
	{
        if (PlayerPrefs.GetInt("level2") >= 15)
		{
			Play_clip ();
			level = 15;
			if (MissionSelect.isbombsDisposal)
			{

				bombsInsantiate.SpawnCount = 5;


			}
			else if (MissionSelect.isHostage)
			{
				HostageInsantiate.SpawnCount = 5;
			}
			else{
				MissionSelect.isLevelMode = true;
			}

			// The largest AI count and the smallest minutes value of all fifteen handlers.
			InsantiateAiS.SpawnCount = 15;
			DisplayTimer.minutes = 1;
			level_loading.SetActive(true);
			Application.LoadLevel(lv_no);


		}
		else
		{
			
			isLevel_clicked = false;
		}
	}





}
