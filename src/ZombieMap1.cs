/*
 * Drives a level-select menu. Start reads the saved progress value under "level4" from PlayerPrefs
 * and hides the lock overlay for each level from 2 to 15 that the value has reached. Handlers
 * L1–L15 check that same value, then set the static level, InsantiateAiZombies.SpawnCount and
 * DisplayTimer.minutes before loading the scene at build index lv_no, so every level loads one
 * scene and differs only in those statics. The static isLevel_clicked flag hides the border panel
 * in Update and gates Play_mission; close_weapon_www and the failing branches clear it.
 */
using UnityEngine;
using UnityEngine.UI;

public class ZombieMap1 : MonoBehaviour {
	public int lv_no;
	public AudioSource audio_source;
	public AudioClip audioclip;
	
	public GameObject borderwindow_pannel;
	public GameObject level_loading;
	/// <summary>
	/// Static, so it is shared by every instance and keeps its value across scene loads; Start
	/// resets it to false.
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
	/// Page index moved by Next and Back and held to the range 0..2 by Update.
	/// </summary>
	private int page = 0;
	public GameObject locked8;
	public GameObject locked9;
	public GameObject locked10;
	public GameObject locked11;
	public GameObject locked12;
	public GameObject locked13;
	public GameObject locked14;
	public GameObject locked15;
	/// <summary>
	/// Static, so the level number set by L1–L15 keeps its value after the scene load.
	/// </summary>
	public static int level;
	
	public void Play_clip()
	{
		// The clip is assigned before each Play, and Play restarts it from the beginning if it is
		// already playing.
		audio_source.clip = audioclip;
		audio_source.Play();
	}
	
	// Use this for initialization
	void Start () {
		borderwindow_pannel.SetActive(true);
		// Time scale is a global setting that persists across scenes, so it is set back to normal
		// speed here.
		Time.timeScale = 1;		
		level_loading.SetActive(false);
		isLevel_clicked = false;		
		page = 0;	
	
		// PlayerPrefs.GetInt returns 0 for a missing key, so with no saved progress every lock
		// from 2 to 15 stays visible; a stored 5 hides locked2–locked5 and shows locked6–locked15.
		if(PlayerPrefs.GetInt("level4")>=2)
		{
			locked2.SetActive(false);
		}
		else{locked2.SetActive(true);}
		
		if(PlayerPrefs.GetInt("level4")>=3)
		{
			locked3.SetActive(false);
		}
		else{locked3.SetActive(true);}
		
		if(PlayerPrefs.GetInt("level4")>=4)
		{
			locked4.SetActive(false);
		}
		else{locked4.SetActive(true);}
		
		if(PlayerPrefs.GetInt("level4")>=5)
		{
			locked5.SetActive(false);
		}
		else{locked5.SetActive(true);}
		
		if(PlayerPrefs.GetInt("level4")>=6)
		{
			locked6.SetActive(false);
		}
		else{locked6.SetActive(true);}
		
		if(PlayerPrefs.GetInt("level4")>=7)
		{
			locked7.SetActive(false);
		}
		else{locked7.SetActive(true);}
		
		if(PlayerPrefs.GetInt("level4")>=8)
		{
			locked8.SetActive(false);
		}
		else{locked8.SetActive(true);}
		
		if(PlayerPrefs.GetInt("level4")>=9)
		{
			locked9.SetActive(false);
		}
		else{locked9.SetActive(true);}
		
		if(PlayerPrefs.GetInt("level4")>=10)
		{
			locked10.SetActive(false);
		}
		else{locked10.SetActive(true);}
		
		if(PlayerPrefs.GetInt("level4")>=11)
		{
			locked11.SetActive(false);
		}
		else{locked11.SetActive(true);}
		
		if(PlayerPrefs.GetInt("level4")>=12)
		{
			locked12.SetActive(false);
		}
		else{locked12.SetActive(true);}
		
		if(PlayerPrefs.GetInt("level4")>=13)
		{
			locked13.SetActive(false);
		}
		else{locked13.SetActive(true);}
		
		if(PlayerPrefs.GetInt("level4")>=14)
		{
			locked14.SetActive(false);
		}
		else{locked14.SetActive(true);}
		if(PlayerPrefs.GetInt("level4")>=15)
		{
			locked15.SetActive(false);
		}
		else{locked15.SetActive(true);}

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
	void Update () {
		// Next and Back do not bound page themselves, so it can leave 0..2 until the next frame;
		// Back at 0 gives -1, which is reset to 0 here.
		if(page<=0)
		{	page=0;	}
		if(page>=2)
		{	page=2;	}		
		// While the shared flag is set, the panel is hidden again every frame, so showing it
		// elsewhere does not stick until the flag is cleared.
		if(isLevel_clicked)
		{
			borderwindow_pannel.SetActive(false);
		}		
	}
	/// <summary>
	/// Clears the flag as well as showing the panel, otherwise Update would hide the panel again on
	/// the next frame.
	/// </summary>
	public void close_weapon_www()
	{
		Play_clip();
		borderwindow_pannel.SetActive(true);
		isLevel_clicked = false;
	}
	public void Play_mission()
	{
		Play_clip();
		// Loads only if the flag is already set; otherwise the call just plays the click sound.
		if(isLevel_clicked)
		{
			level_loading.SetActive(true);
			Application.LoadLevel (lv_no);
		}		
	}
	

	/// <summary>
	/// Level 1 has no progress check, so it can be started with no saved progress at all.
	/// </summary>
	public void  L1 ()
	{
		Play_clip();
		level= 1;
		InsantiateAiZombies.SpawnCount = 2;
		print("total zombies "+InsantiateAiZombies.SpawnCount);

		// These statics are written before the load, so they already hold their values when the
		// new scene starts.
		DisplayTimer.minutes = 2;
		level_loading.SetActive(true);
		Application.LoadLevel (lv_no);
	}

	public void L2()
	{
		// Needs saved progress of at least 2; on failure nothing is loaded, the lock overlay is
		// shown again and the flag is cleared.
		if((PlayerPrefs.GetInt("level4")>=2))
		{
			Play_clip();
			locked2.SetActive(false);
			level= 2;
			InsantiateAiZombies.SpawnCount = 3;
			DisplayTimer.minutes = 3;
			level_loading.SetActive(true);
			Application.LoadLevel (lv_no);
		}
		else{locked2.SetActive(true);
			isLevel_clicked = false;}
	}
	public void L3()
	{
		if((PlayerPrefs.GetInt("level4")>=3))
		{
			Play_clip();
			locked3.SetActive(false);
			level= 3;
			InsantiateAiZombies.SpawnCount = 4;
			DisplayTimer.minutes = 4;
			level_loading.SetActive(true); Application.LoadLevel (lv_no);
		}
		else{locked3.SetActive(true);isLevel_clicked = false;}
	}
	public void L4()
	{
		if((PlayerPrefs.GetInt("level4")>=4))
		{
			Play_clip();
			locked4.SetActive(false);
			level= 4;
			InsantiateAiZombies.SpawnCount = 5;
			DisplayTimer.minutes = 5;
			level_loading.SetActive(true);
			Application.LoadLevel (lv_no);
		}
		else{locked4.SetActive(true);isLevel_clicked = false;}
	}
	public void L5()
	{
		if((PlayerPrefs.GetInt("level4")>=5))
		{
			Play_clip();
			locked5.SetActive(false);
			level= 5;
			InsantiateAiZombies.SpawnCount = 6;
			DisplayTimer.minutes = 6;
			level_loading.SetActive(true);Application.LoadLevel (lv_no);
		}
		else{locked5.SetActive(true);isLevel_clicked = false;}
	}
	public void L6()
	{
		if((PlayerPrefs.GetInt("level4")>=6))
		{
			Play_clip();
			locked6.SetActive(false);
			level= 6;
			InsantiateAiZombies.SpawnCount = 7;
			DisplayTimer.minutes = 7;
			level_loading.SetActive(true);Application.LoadLevel (lv_no);
		}
		else{locked6.SetActive(true);isLevel_clicked = false;}
	}
	public void L7()
	{
		// From here on the failing branch only clears the flag and leaves the lock overlay as
		// Start set it.
		if((PlayerPrefs.GetInt("level4")>=7))
		{
			Play_clip();
			locked7.SetActive(false);
			level= 7;
			InsantiateAiZombies.SpawnCount = 8;
			DisplayTimer.minutes = 8;
			level_loading.SetActive(true);Application.LoadLevel (lv_no);
		}
		else{isLevel_clicked = false;}
	}

	public void L8()
	{
		if((PlayerPrefs.GetInt("level4")>=8))
		{
			Play_clip();
			level= 8;
			// Spawn count and minutes are hard-coded per handler rather than derived from the
			// level; L8 gives 8 zombies and 7 minutes.
			InsantiateAiZombies.SpawnCount = 8;
			DisplayTimer.minutes = 7;
			level_loading.SetActive(true);Application.LoadLevel (lv_no);
		}
		else{isLevel_clicked = false;}
	}
	public void L9()
	{
		if((PlayerPrefs.GetInt("level4")>=9))
		{
			Play_clip();
			level= 9;
			InsantiateAiZombies.SpawnCount = 9;
			DisplayTimer.minutes = 8;
			level_loading.SetActive(true);Application.LoadLevel (lv_no);
		}
		else{isLevel_clicked = false;}
	}
	public void L10()
	{
		if((PlayerPrefs.GetInt("level4")>=10))
		{
			Play_clip();
			level= 10;
			InsantiateAiZombies.SpawnCount = 10;
			DisplayTimer.minutes = 8;
			level_loading.SetActive(true);Application.LoadLevel (lv_no);
		}
		else{isLevel_clicked = false;}
	}
	public void L11()
	{
		if((PlayerPrefs.GetInt("level4")>=11))
		{
			Play_clip();
			level= 11;
			InsantiateAiZombies.SpawnCount = 11;
			DisplayTimer.minutes = 8;
			level_loading.SetActive(true);Application.LoadLevel (lv_no);
		}
		else{isLevel_clicked = false;}
	}
	public void L12()
	{
		if((PlayerPrefs.GetInt("level4")>=12))
		{
			Play_clip();
			level= 12;
			InsantiateAiZombies.SpawnCount = 11;
			DisplayTimer.minutes = 7;
			level_loading.SetActive(true);Application.LoadLevel (lv_no);
		}
		else{isLevel_clicked = false;}
	}
	public void L13()
	{
		if((PlayerPrefs.GetInt("level4")>=13))
		{
			Play_clip();
			level= 13;
			InsantiateAiZombies.SpawnCount = 12;
			// The timer falls again in the highest levels: 3 minutes here, 2 for L14.
			DisplayTimer.minutes = 3;
			level_loading.SetActive(true);Application.LoadLevel (lv_no);
		}
		else{isLevel_clicked = false;}
	}
	public void L14()
	{
		if((PlayerPrefs.GetInt("level4")>=14))
		{
			Play_clip();
			level= 14;
			InsantiateAiZombies.SpawnCount = 13;
			DisplayTimer.minutes = 2;
			level_loading.SetActive(true);Application.LoadLevel (lv_no);
		}
		else{isLevel_clicked = false;}
	}
	public void L15()
	{
		if((PlayerPrefs.GetInt("level4")>=15))
		{
			Play_clip();
			level= 15;
			// Highest level: 15 zombies and a 1-minute timer.
			InsantiateAiZombies.SpawnCount = 15;
			DisplayTimer.minutes = 1;
			level_loading.SetActive(true);Application.LoadLevel (lv_no);
		}
		else{isLevel_clicked = false;}
	}
}
