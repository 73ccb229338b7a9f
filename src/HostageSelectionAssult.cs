/*
 * Runs a fifteen-level selection flow keyed on its own progress value. Start reads the PlayerPrefs
 * integer HostageAssult and shows the lock overlay of each level from two to fifteen whose number
 * exceeds it, and L1 to L15 check that value again before loading. An accepted press copies the
 * level number, spawn counts and timer minutes into statics of other classes, choosing the spawner
 * from the MissionSelectAssult flags. It then shows the loading panel and loads scene lv_no. Here
 * isLevel_clicked only gates Play_mission, and Next and Back move a page index that Update clamps.
 */
using UnityEngine;
using UnityEngine.UI;

public class HostageSelectionAssult : MonoBehaviour {




	/// <summary>
	/// Build index of the one scene every level handler and Play_mission load; which level it plays
	/// comes only from the statics set beforehand.
	/// </summary>
	public int lv_no;
	public AudioSource audio_source ;
	public AudioClip audioclip;
	public GameObject level_loading;
    /// <summary>
    /// Read only by Play_mission; Start, close_weapon_www and every locked branch set it to false.
    /// </summary>
    bool isLevel_clicked ;
    public Color locked;
    public Color unlocked;
    /// <summary>
    /// Lock overlays for levels two to fifteen, each hidden by Start when the saved HostageAssult
    /// value is at least its level number.
    /// </summary>
    public GameObject locked2;
    public GameObject locked3;
    public GameObject locked4;
    public GameObject locked5;
    public GameObject locked6;
    public GameObject locked7;
   
	/// <summary>
	/// Page index moved by Next and Back; Update keeps it within 0..2 and nothing else here reads
	/// it.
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
	/// Static, so the selected level survives the scene change made by Application.LoadLevel.
	/// </summary>
	public static int level;

	/// <summary>
	/// Sets the clip each time before Play so the press sound restarts from its beginning; locked
	/// presses skip it.
	/// </summary>
	public void Play_clip()
	{
		audio_source.clip = audioclip;
		audio_source.Play (); 
	}
    // Use this for initialization
    void Start ()
    {
		
        // Time scale is global across scenes, so it is put back to 1 on entering this menu.
        Time.timeScale = 1;
        // Off on entry and switched on by an accepted level press right before the load.
        level_loading.SetActive(false);
        isLevel_clicked = false;

		page = 0;

		// A missing key reads as 0, so on first launch levels 2 to 15 all show their overlay. A
		// saved 9 hides overlays 2 to 9 and leaves 10 to 15 visible.
		if (PlayerPrefs.GetInt("HostageAssult") >= 2)
        {
			locked2.SetActive(false);
        }
        else
        {
			locked2.SetActive(true);
        }
		if (PlayerPrefs.GetInt("HostageAssult") >= 3)
        {
			locked3.SetActive(false);
        }
        else
        {
			locked3.SetActive(true);
        }
		if (PlayerPrefs.GetInt("HostageAssult") >= 4)
		{
			locked4.SetActive(false);
		}
		else
		{
			locked4.SetActive(true);
		}
		if (PlayerPrefs.GetInt("HostageAssult") >= 5)
		{
			locked5.SetActive(false);
		}
		else
		{
			locked5.SetActive(true);
		}

		if (PlayerPrefs.GetInt("HostageAssult") >= 6)
		{
			locked6.SetActive(false);
		}
		else
		{
			locked6.SetActive(true);
		}
		if (PlayerPrefs.GetInt("HostageAssult") >= 7)
		{
			locked7.SetActive(false);
		}
		else
		{
			locked7.SetActive(true);
		}

		if (PlayerPrefs.GetInt("HostageAssult") >= 8)
		{
			locked8.SetActive(false);
		}
		else
		{
			locked8.SetActive(true);
		}
		if (PlayerPrefs.GetInt("HostageAssult") >= 9)
		{
			locked9.SetActive(false);
		}
		else
		{
			locked9.SetActive(true);
		}
		if (PlayerPrefs.GetInt("HostageAssult") >= 10)
		{
			locked10.SetActive(false);
		}
		else
		{
			locked10.SetActive(true);
		}
		if (PlayerPrefs.GetInt("HostageAssult") >= 11)
		{
			locked11.SetActive(false);
		}
		else
		{
			locked11.SetActive(true);
		}

		if (PlayerPrefs.GetInt("HostageAssult") >= 12)
		{
			locked12.SetActive(false);
		}
		else
		{
			locked12.SetActive(true);
		}

		if (PlayerPrefs.GetInt("HostageAssult") >= 13)
		{
			locked13.SetActive(false);
		}
		else
		{
			locked13.SetActive(true);
		}

		if (PlayerPrefs.GetInt("HostageAssult") >= 14)
		{
			locked14.SetActive(false);
		}
		else
		{
			locked14.SetActive(true);
		}
		if (PlayerPrefs.GetInt("HostageAssult") >= 15)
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

        // Next and Back are unbounded, and page is only clamped to 0..2 here, one frame after the
        // press.
        if(page <= 0)
        {
            page = 0;

        }
        if (page >= 2)
        {
            page = 2;
        
        }





    }

	/// <summary>
	/// Plays the click and clears isLevel_clicked; unlike a border-panel menu it changes no panel.
	/// </summary>
	public void close_weapon_www()
	{
		Play_clip ();
	
	    isLevel_clicked = false;
	}
    /// <summary>
    /// Only loads when isLevel_clicked is true, and sets no spawn or timer statics, so the scene
    /// reads whatever they hold at that moment.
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
    /// No progress check for level one, so this press loads unconditionally.
    /// </summary>
    public void L1()
    {
		Play_clip ();

		level = 1;

		// The flags are tested in order, bomb disposal first, so it wins when both are set; when
		// neither is set only isLevelMode is raised and neither spawner count changes.
		if (MissionSelectAssult.isbombsDisposal)
		{

			bombsInsantiate.SpawnCount = 1;


		}
		else if (MissionSelectAssult.isHostage)
		{
			HostageInsantiate.SpawnCount = 1;
		}
		else{
			MissionSelectAssult.isLevelMode = true;
		}

		// Set before LoadLevel so the new scene's scripts find them on start;
		// HostageInsantiate.Start copies its SpawnCount into total_hostages.
		InsantiateAiS.SpawnCount = 2;
		DisplayTimer.minutes = 2;
		level_loading.SetActive(true);
		Application.LoadLevel(lv_no);
    }

    /// <summary>
    /// Repeats L1's steps behind a progress check of at least 2; L3 to L15 follow the same shape
    /// with their own numbers.
    /// </summary>
    public void L2()
    {
		if (PlayerPrefs.GetInt("HostageAssult") >= 2)
        {
			Play_clip ();
            locked2.SetActive(false);

			level = 2;

			if (MissionSelectAssult.isbombsDisposal)
			{

				bombsInsantiate.SpawnCount = 1;


			}
			else if (MissionSelectAssult.isHostage)
			{
				HostageInsantiate.SpawnCount = 1;
			}
			else{
				MissionSelectAssult.isLevelMode = true;
			}

			InsantiateAiS.SpawnCount = 3;
			DisplayTimer.minutes = 3;
			level_loading.SetActive(true);
			Application.LoadLevel(lv_no);




        }
        else
        {
		
          	// A locked press turns the overlay back on, clears the flag and returns without sound
          	// or load.
          	locked2.SetActive(true);
          
            isLevel_clicked = false;
        }

    }

    public void L3()
    {
		if (PlayerPrefs.GetInt("HostageAssult") >= 3)
        {
			Play_clip ();
            locked3.SetActive(false);

			level = 3;

			if (MissionSelectAssult.isbombsDisposal)
			{

				bombsInsantiate.SpawnCount = 2;


			}
			else if (MissionSelectAssult.isHostage)
			{
				// With 2, the hostage spawner's Update creates one Enemy per frame, using
				// SpawnPosition[1] and then SpawnPosition[0], until its count reaches 0.
				HostageInsantiate.SpawnCount = 2;
			}
			else{
				MissionSelectAssult.isLevelMode = true;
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
		if (PlayerPrefs.GetInt("HostageAssult") >= 4)
        {
			Play_clip ();
            locked4.SetActive(false);
			level = 4;
			if (MissionSelectAssult.isbombsDisposal)
			{

				bombsInsantiate.SpawnCount = 2;


			}
			else if (MissionSelectAssult.isHostage)
			{
				HostageInsantiate.SpawnCount = 2;
			}
			else{
				MissionSelectAssult.isLevelMode = true;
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
		if (PlayerPrefs.GetInt("HostageAssult") >= 5)
		{
			Play_clip ();
			locked5.SetActive(false);
			level = 5;
			if (MissionSelectAssult.isbombsDisposal)
			{

				bombsInsantiate.SpawnCount = 3;


			}
			else if (MissionSelectAssult.isHostage)
			{
				HostageInsantiate.SpawnCount = 3;
			}
			else{
				MissionSelectAssult.isLevelMode = true;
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
		if (PlayerPrefs.GetInt("HostageAssult") >= 6)
		{
			Play_clip ();
			locked6.SetActive(false);
			level = 6;
			if (MissionSelectAssult.isbombsDisposal)
			{

				bombsInsantiate.SpawnCount = 3;


			}
			else if (MissionSelectAssult.isHostage)
			{
				HostageInsantiate.SpawnCount = 3;
			}
			else{
				MissionSelectAssult.isLevelMode = true;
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
	/// From L7 on, a locked press only clears isLevel_clicked and leaves the overlay unchanged.
	/// </summary>
	public void L7()
	{
		if (PlayerPrefs.GetInt("HostageAssult") >= 7)
		{
			Play_clip ();
			locked7.SetActive(false);
			level = 7;
			if (MissionSelectAssult.isbombsDisposal)
			{

				bombsInsantiate.SpawnCount = 4;


			}
			else if (MissionSelectAssult.isHostage)
			{
				HostageInsantiate.SpawnCount = 4;
			}
			else{
				MissionSelectAssult.isLevelMode = true;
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
		if (PlayerPrefs.GetInt("HostageAssult") >= 8)
		{
			Play_clip ();
			level = 8;
			if (MissionSelectAssult.isbombsDisposal)
			{

				bombsInsantiate.SpawnCount = 4;


			}
			else if (MissionSelectAssult.isHostage)
			{
				HostageInsantiate.SpawnCount = 4;
			}
			else{
				MissionSelectAssult.isLevelMode = true;
			}

			InsantiateAiS.SpawnCount = 8;
			// L8 repeats L7's AI count of 8 with one minute less; minutes then drop to 1 by L15.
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
		if (PlayerPrefs.GetInt("HostageAssult") >= 9)
		{
			Play_clip ();
			level = 9;
			if (MissionSelectAssult.isbombsDisposal)
			{

				bombsInsantiate.SpawnCount = 4;


			}
			else if (MissionSelectAssult.isHostage)
			{
				HostageInsantiate.SpawnCount = 4;
			}
			else{
				MissionSelectAssult.isLevelMode = true;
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
		if (PlayerPrefs.GetInt("HostageAssult") >= 10)
		{
			Play_clip ();
			level = 10;
			if (MissionSelectAssult.isbombsDisposal)
			{

				bombsInsantiate.SpawnCount = 4;


			}
			else if (MissionSelectAssult.isHostage)
			{
				HostageInsantiate.SpawnCount = 4;
			}
			else{
				MissionSelectAssult.isLevelMode = true;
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
		if (PlayerPrefs.GetInt("HostageAssult") >= 11)
		{
			Play_clip ();
			level = 11;
			if (MissionSelectAssult.isbombsDisposal)
			{

				bombsInsantiate.SpawnCount = 5;


			}
			else if (MissionSelectAssult.isHostage)
			{
				HostageInsantiate.SpawnCount = 5;
			}
			else{
				MissionSelectAssult.isLevelMode = true;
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
		if (PlayerPrefs.GetInt("HostageAssult") >= 12)
		{
			Play_clip ();
			level = 12;
			if (MissionSelectAssult.isbombsDisposal)
			{

				// L12 lowers the spawner count to 4 from L11's 5 while the AI count stays at 11.
				bombsInsantiate.SpawnCount = 4;


			}
			else if (MissionSelectAssult.isHostage)
			{
				HostageInsantiate.SpawnCount = 4;
			}
			else{
				MissionSelectAssult.isLevelMode = true;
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
		if (PlayerPrefs.GetInt("HostageAssult") >= 13)
		{
			Play_clip ();
			level = 13;
			if (MissionSelectAssult.isbombsDisposal)
			{

				bombsInsantiate.SpawnCount = 5;


			}
			else if (MissionSelectAssult.isHostage)
			{
				HostageInsantiate.SpawnCount = 5;
			}
			else{
				MissionSelectAssult.isLevelMode = true;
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
		if (PlayerPrefs.GetInt("HostageAssult") >= 14)
		{
			Play_clip ();
			level = 14;
			if (MissionSelectAssult.isbombsDisposal)
			{

				bombsInsantiate.SpawnCount = 5;


			}
			else if (MissionSelectAssult.isHostage)
			{
				HostageInsantiate.SpawnCount = 5;
			}
			else{
				MissionSelectAssult.isLevelMode = true;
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
		if (PlayerPrefs.GetInt("HostageAssult") >= 15)
		{
			Play_clip ();
			level = 15;
			if (MissionSelectAssult.isbombsDisposal)
			{

				bombsInsantiate.SpawnCount = 5;


			}
			else if (MissionSelectAssult.isHostage)
			{
				HostageInsantiate.SpawnCount = 5;
			}
			else{
				MissionSelectAssult.isLevelMode = true;
			}

			// Highest AI count and lowest minutes in the whole table of handlers.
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
