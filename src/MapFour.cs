/*
 * Drives a level-select screen with three pages and fifteen level buttons. Each frame, Update
 * shows one of three page objects based on the page counter that Next and Back change. It also
 * tints level images 2 to 15 by comparing each image's number with the saved "maplevel4" progress
 * value. A level handler checks that same value and, if it passes, writes the static level number,
 * InsantiateAI.DeadCount and DisplayTimer.minutes, then marks a level as chosen. Play_mission has
 * to come after such a call, because it loads scene 5 only when that flag is set.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class MapFour : MonoBehaviour 
{
	/// <summary>
	/// Shown only when Play_mission starts loading; Start hides it so it is off when the screen
	/// opens.
	/// </summary>
	public GameObject level_loading;
	/// <summary>
	/// Set true by a successful L handler and false by a refused one, and it gates Play_mission. So
	/// a refused later pick also cancels an earlier valid choice.
	/// </summary>
	bool isLevel_clicked;
	public GameObject next_bt;
	public GameObject Back_bt;
	public GameObject _tenn;
	public GameObject _fiften;
	public  GameObject _thirty;
	public Color locked;
	public Color unlocked;
	
	public Image locked2;
	public Image locked3;
	public  Image locked4;
	public Image locked5;
	public Image locked6;
	public Image locked7;
	/// <summary>
	/// Current page, held in 0 to 2 by Update; Next and Back change it without any bounds check of
	/// their own.
	/// </summary>
	int page =0;
	
	public Image locked8;
	public Image locked9;
	public Image locked10;
	public Image locked11;
	public Image locked12;
	public Image locked13;
	public Image locked14;
	public Image locked15;

	/// <summary>
	/// Static, so the chosen level number can still be read after Play_mission changes scene; it
	/// stays 0 until a handler runs.
	/// </summary>
	public static int level = 0;
	// Use this for initialization
	void Start () 
	{
		level_loading.SetActive (false);
		isLevel_clicked = false;
		page=0;
	}
	public void Next()
	{
		// Pressing past the last page is harmless, because Update resets page to 2.
		page++;
	}
	/// <summary>
	/// At page 0 this makes page -1, and the next Update clamps it back and shows page 0 again.
	/// </summary>
	public void Back()
	{
		page--;
	}
	// Update is called once per frame
	void Update () 
	{
		// The clamp runs before the page == 1 check, so a value pushed below 0 shows page 0 in the
		// same frame.
		if(page <= 0)
		{
			page = 0 ;
			Back_bt.SetActive(false);
			next_bt.SetActive(true);
			_tenn.SetActive (true);
			_thirty.SetActive(false);
			_fiften.SetActive (false);
		}
		
		if(page == 1)
		{
			Back_bt.SetActive(true);
			next_bt.SetActive(true);
			_tenn.SetActive (false);
			_thirty.SetActive(false);
			_fiften.SetActive (true);
		}
		if (page >= 2)
		{
			Back_bt.SetActive(true);
			next_bt.SetActive(false);
			page= 2;
			_tenn.SetActive (false);
			_thirty.SetActive(true);
			_fiften.SetActive (false);
		}
		// PlayerPrefs.GetInt returns 0 when "maplevel4" is unset, so on a fresh save every image
		// from 2 to 15 gets the unlocked color. For example, a saved value of 5 gives the locked
		// color to images 2 to 5 and the unlocked color to images 6 to 15. The key is read again
		// for each image on every frame.
		if (PlayerPrefs.GetInt ("maplevel4") >=2) 
		{
			
			locked2.color = locked;
		} else 
		{
			
			locked2.color = unlocked;
		}
		
		if (PlayerPrefs.GetInt ("maplevel4") >= 3) 
		{
			
			locked3.color = locked;
		} else 
		{
			
			locked3.color = unlocked;
		}
		if (PlayerPrefs.GetInt ("maplevel4") >= 4) 
		{
			
			locked4.color = locked;
		} else 
		{
			
			locked4.color = unlocked;
		}
		
		if (PlayerPrefs.GetInt ("maplevel4") >= 5) 
		{
			
			locked5.color = locked;
		} else 
		{
			
			locked5.color = unlocked;
		}
		if (PlayerPrefs.GetInt ("maplevel4") >= 6) 
		{
			
			locked6.color = locked;
		} else 
		{
			
			locked6.color = unlocked;
		}
		if (PlayerPrefs.GetInt ("maplevel4") >= 7) 
		{
			
			locked7.color = locked;
		} else 
		{
			
			locked7.color = unlocked;
		}
		if (PlayerPrefs.GetInt ("maplevel4") >= 8) 
		{
			
			locked8.color = locked;
		} else 
		{
			
			locked8.color = unlocked;
		}
		if (PlayerPrefs.GetInt ("maplevel4") >= 9) 
		{
			
			locked9.color = locked;
		} else 
		{
			
			locked9.color = unlocked;
		}
		if (PlayerPrefs.GetInt ("maplevel4") >= 10) 
		{
			
			locked10.color = locked;
		} else 
		{
			
			locked10.color = unlocked;
		}
		if (PlayerPrefs.GetInt ("maplevel4") >= 11) 
		{
			
			locked11.color = locked;
		} else 
		{
			
			locked11.color = unlocked;
		}
		if (PlayerPrefs.GetInt ("maplevel4") >= 12) 
		{
			
			locked12.color = locked;
		} else 
		{
			
			locked12.color = unlocked;
		}
		if (PlayerPrefs.GetInt ("maplevel4") >= 13) 
		{
			
			locked13.color = locked;
		} else 
		{
			
			locked13.color = unlocked;
		}
		if (PlayerPrefs.GetInt ("maplevel4") >= 14) 
		{
			
			locked14.color = locked;
		} else 
		{
			
			locked14.color = unlocked;
		}
		if (PlayerPrefs.GetInt ("maplevel4") >= 15) 
		{
			
			locked15.color = locked;
		} else 
		{
			
			locked15.color = unlocked;
		}
	}
	/// <summary>
	/// Does nothing until some L handler has succeeded; it then loads build index 5, which reads
	/// the static values those handlers set.
	/// </summary>
	public void Play_mission()
	{
		if (isLevel_clicked == true) {
			level_loading.SetActive (true);
			Application.LoadLevel (5);
		}
	}
	/// <summary>
	/// Level 1 needs no saved progress, so this handler always succeeds, setting DeadCount to 2 and
	/// minutes to 2.
	/// </summary>
	public void L1()
	{
		level = 1;
		InsantiateAI.DeadCount = 2;
		DisplayTimer.minutes = 2;
		isLevel_clicked = true;
		
	}
	public void L2()
	{
		// Uses the same threshold as the tint in Update: level 2 opens once the saved value is at
		// least 2. The tint is set here as well, matching what Update would apply.
		if (PlayerPrefs.GetInt ("maplevel4") >= 2) 
		{
			
			locked2.color = locked;
			level = 2;
			InsantiateAI.DeadCount = 3;
			DisplayTimer.minutes = 3;
			isLevel_clicked = true;
			
		} else 
		{
			
			locked2.color = unlocked;
			// Clearing the flag here means Play_mission will not start a level that was picked
			// earlier.
			isLevel_clicked = false;
		}
		
	}
	public void L3()
	{
		
		if (PlayerPrefs.GetInt ("maplevel4") >= 3) 
		{
			
			locked3.color = locked;
			level = 3;
			InsantiateAI.DeadCount = 4;
			DisplayTimer.minutes = 4;
			isLevel_clicked = true;
		} else 
		{
			
			locked3.color = unlocked;
			isLevel_clicked = false;
		}
	}
	public void L4()
	{
		
		
		if (PlayerPrefs.GetInt ("maplevel4") >= 4) 
		{
			
			locked4.color = locked;
			level = 4;
			InsantiateAI.DeadCount = 5;
			DisplayTimer.minutes = 5;
			isLevel_clicked = true;
		} else 
		{
			
			locked4.color = unlocked;
			isLevel_clicked = false;
		}
		
	}
	public void L5()
	{
		if (PlayerPrefs.GetInt ("maplevel4") >= 5) 
		{
			
			locked5.color = locked;
			level = 5;
			InsantiateAI.DeadCount = 6;
			DisplayTimer.minutes = 6;
			isLevel_clicked = true;
		} else 
		{
			
			locked5.color = unlocked;
			isLevel_clicked = false;
		}
	}
	public void L6()
	{
		
		
		if (PlayerPrefs.GetInt ("maplevel4") >= 6) 
		{
			
			locked6.color = locked;
			level = 6;
			InsantiateAI.DeadCount = 7;
			DisplayTimer.minutes = 7;
			
			isLevel_clicked = true;
		} else 
		{
			
			locked6.color = unlocked;
			isLevel_clicked = false;
		}
		
	}
	public void L7()
	{
		
		
		if (PlayerPrefs.GetInt ("maplevel4") >= 7) 
		{
			
			locked7.color = locked;
			level = 7;
			InsantiateAI.DeadCount = 8;
			DisplayTimer.minutes = 8;
			isLevel_clicked = true;
		} else 
		{
			
			locked7.color = unlocked;
			isLevel_clicked = false;
		}
		
	}
	public void L8()
	{
		
		
		// From level 8 on, DeadCount and minutes are listed constants rather than level + 1; here
		// they are 8 and 7.
		if (PlayerPrefs.GetInt ("maplevel4") >= 8) 
		{
			
			locked8.color = locked;
			level = 8;
			InsantiateAI.DeadCount = 8;
			DisplayTimer.minutes = 7;
			isLevel_clicked = true;
		} else 
		{
			
			locked8.color = unlocked;
			isLevel_clicked = false;
		}
	}
	public void L9()
	{
		
		if (PlayerPrefs.GetInt ("maplevel4") >= 9) 
		{
			
			locked9.color = locked;
			level = 9;
			InsantiateAI.DeadCount = 9;
			DisplayTimer.minutes = 8;
			isLevel_clicked = true;
		} else 
		{
			
			locked9.color = unlocked;
			isLevel_clicked = false;
		}
	}
	public void L10()
	{
		
		if (PlayerPrefs.GetInt ("maplevel4") >= 10) 
		{
			
			locked10.color = locked;
			level = 10;
			InsantiateAI.DeadCount = 10;
			DisplayTimer.minutes = 8;
			isLevel_clicked = true;
		} else 
		{
			
			locked10.color = unlocked;
			isLevel_clicked = false;
		}
	}
	public void L11()
	{
		
		if (PlayerPrefs.GetInt ("maplevel4") >= 11) 
		{
			
			locked11.color = locked;
			level = 11;
			InsantiateAI.DeadCount = 11;
			DisplayTimer.minutes = 8;
			isLevel_clicked = true;
		} else 
		{
			
			locked11.color = unlocked;
			isLevel_clicked = false;
		}
	}
	public void L12()
	{
		
		
		if (PlayerPrefs.GetInt ("maplevel4") >= 12) 
		{
			
			locked12.color = locked;
			level = 12;
			InsantiateAI.DeadCount = 11;
			DisplayTimer.minutes = 7;
			isLevel_clicked = true;
		} else 
		{
			
			locked12.color = unlocked;
			isLevel_clicked = false;
		}
		
	}
	public void L13()
	{
		
		
		if (PlayerPrefs.GetInt ("maplevel4") >= 13) 
		{
			
			locked13.color = locked;
			level = 13;
			InsantiateAI.DeadCount = 12;
			// Minutes fall from here on: 3 for level 13, then 2 and 1 for levels 14 and 15.
			DisplayTimer.minutes = 3;
			isLevel_clicked = true;
		} else 
		{
			
			locked13.color = unlocked;
			isLevel_clicked = false;
		}
		
	}
	public void L14()
	{
		
		if (PlayerPrefs.GetInt ("maplevel4") >= 14) 
		{
			
			locked14.color = locked;
			level = 14;
			InsantiateAI.DeadCount = 13;
			DisplayTimer.minutes = 2;
			isLevel_clicked = true;
		} else 
		{
			
			locked14.color = unlocked;
			isLevel_clicked = false;
		}
	}
	public void L15()
	{
		
		if (PlayerPrefs.GetInt ("maplevel4") >= 15) 
		{
			
			locked15.color = locked;
			level = 15;
			InsantiateAI.DeadCount = 15;
			DisplayTimer.minutes = 1;
			isLevel_clicked = true;
		} else 
		{
			
			locked15.color = unlocked;
			isLevel_clicked = false;
		}
	}
}
