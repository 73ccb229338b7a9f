/*
 * Drives a paged level picker for the third map and arms a chosen level before loading the
 * gameplay scene. Next and Back only shift the page counter, and Update clamps it to 0–2 each
 * frame, shows the matching button group and hides the arrow that would leave that range. Update
 * also reads the "maplevel3" progress every frame and re-tints images 2–15. Each L method checks
 * that same progress before it sets the static level, InsantiateAI.DeadCount and
 * DisplayTimer.minutes. Play_mission loads scene 4 only after an L method has set isLevel_clicked.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

/// <summary>
/// Level-selection screen for the third map. page picks one of three pages of buttons (_tenn,
/// _fiften, _thirty), and each button is tinted from the saved "maplevel3" progress.
/// </summary>
public class MapThree : MonoBehaviour {
   public GameObject level_loading;
   /// <summary>
   /// Set true by picking an unlocked level and false by picking a locked one, so Play_mission
   /// follows the latest pick only.
   /// </summary>
   bool isLevel_clicked;
   public GameObject next_bt,Back_bt,_tenn,_fiften,_thirty;
    public Color locked,unlocked;
    public Image locked2,locked3,locked4,locked5,locked6,locked7;
    /// <summary>
    /// Only Update brings this back into 0–2, so between a button press and the next frame it can
    /// briefly sit at -1 or 3.
    /// </summary>
    int page;
    public Image locked8, locked9, locked10, locked11, locked12, locked13,locked14,locked15;
    /// <summary>
    /// Static, so the chosen number is not tied to this screen's object and can still be read after
    /// Play_mission changes scenes.
    /// </summary>
    public static int level;

	void Start ()
    {
        // The loading overlay stays hidden until Play_mission shows it just before the scene load.
        level_loading.SetActive(false);
        isLevel_clicked = false;
        page = 0;
	}
	 /// <summary>
	 /// No upper bound here: on page 2 this gives 3, and the next Update pulls it back to 2.
	 /// </summary>
	 public void Next()
    {
        page++;
    }
     /// <summary>
     /// No lower bound here: on page 0 this gives -1, and the next Update resets it to 0.
     /// </summary>
     public void Back()
    {
        page--;
    }
	void Update ()
    {
        // Handles both the first page and a negative value from Back, and sets page to 0 so later
        // presses start from a valid value.
        if(page<=0)
        {
            page = 0;
            Back_bt.SetActive(false);
            next_bt.SetActive(true);
            _tenn.SetActive(true);
            _thirty.SetActive(false);
            _fiften.SetActive(false);
        }
        if(page==1)
        {
            Back_bt.SetActive(true);
            next_bt.SetActive(true);
            _tenn.SetActive(false);
            _thirty.SetActive(false);
            _fiften.SetActive(true);
        }
        // Clamps overshoot from Next to 2 and hides next_bt, so a press on the last page cannot
        // advance further.
        if(page>=2)
        {
            Back_bt.SetActive(true);
            next_bt.SetActive(false);
            page = 2;
            _tenn.SetActive(false);
            _thirty.SetActive(true);
            _fiften.SetActive(false);
        }



        // Each image N from 2 to 15 gets the color in the field named locked once the saved
        // progress is at least N, and unlocked otherwise. For example, progress 5 gives
        // locked2–locked5 that color and locked6–locked15 the other. PlayerPrefs.GetInt returns 0
        // for a missing key, so with no save, all fourteen images take unlocked.
        if (PlayerPrefs.GetInt("maplevel3") >= 2)
        {
            locked2.color = locked;
        }
        else
        {
            locked2.color = unlocked;
        }
        if (PlayerPrefs.GetInt("maplevel3") >= 3)
        {
            locked3.color = locked;
        }
        else
        {
            locked3.color = unlocked;
        }
        
        if (PlayerPrefs.GetInt("maplevel3") >= 4)
        {
            locked4.color = locked;
        }
        else
        {
            locked4.color = unlocked;
        }

        if (PlayerPrefs.GetInt("maplevel3") >= 5)
        {
            locked5.color = locked;
        }
        else
        {
            locked5.color = unlocked;
        }

        if (PlayerPrefs.GetInt("maplevel3") >= 6)
        {
            locked6.color = locked;
        }
        else
        {
            locked6.color = unlocked;
        }

        if (PlayerPrefs.GetInt("maplevel3") >= 7)
        {
            locked7.color = locked;
        }
        else
        {
            locked7.color = unlocked;
        }

        if (PlayerPrefs.GetInt("maplevel3") >= 8)
        {
            locked8.color = locked;
        }
        else
        {
            locked8.color = unlocked;
        }

        if (PlayerPrefs.GetInt("maplevel3") >= 9)
        {
            locked9.color = locked;
        }
        else
        {
            locked9.color = unlocked;
        }
        if (PlayerPrefs.GetInt("maplevel3") >= 10)
        {
            locked10.color = locked;
        }
        else
        {
            locked10.color = unlocked;
        }
        if (PlayerPrefs.GetInt("maplevel3") >= 11)
        {
            locked11.color = locked;
        }
        else
        {
            locked11.color = unlocked;
        }
        if (PlayerPrefs.GetInt("maplevel3") >= 12)
        {
            locked12.color = locked;
        }
        else
        {
            locked12.color = unlocked;
        }
        if (PlayerPrefs.GetInt("maplevel3") >= 13)
        {
            locked13.color = locked;
        }
        else
        {
            locked13.color = unlocked;
        }
        if (PlayerPrefs.GetInt("maplevel3") >= 14)
        {
            locked14.color = locked;
        }
        else
        {
            locked14.color = unlocked;
        }
        if (PlayerPrefs.GetInt("maplevel3") >= 15)
        {
            locked15.color = locked;
        }
        else
        {
            locked15.color = unlocked;
        }
    }

    /// <summary>
    /// Does nothing until an L method has armed a level, so pressing play with no pick, or right
    /// after a locked pick, has no effect.
    /// </summary>
    public void Play_mission()
    {
        if(isLevel_clicked)
        {
            level_loading.SetActive(true);
            // Shows the overlay first, then loads the scene at build index 4. The selected level
            // and the two static values set by the L method carry over into that load.
            Application.LoadLevel(4);
        }
    }


    /// <summary>
    /// Level 1 has no progress check and no tinted image, so it can always be selected.
    /// </summary>
    public void L1()
   {
        level = 1;
        InsantiateAI.DeadCount = 2;
        DisplayTimer.minutes = 2;
       isLevel_clicked = true;
   }

    /// <summary>
    /// The same pattern repeats through L15: if progress is at least the level number, store the
    /// level and its settings and arm play; otherwise only re-tint and disarm. The tint set here
    /// also matches what Update applies on the next frame.
    /// </summary>
    public void L2()
    {
        if (PlayerPrefs.GetInt("maplevel3") >= 2)
        {
            locked2.color = locked;
            level = 2;
            InsantiateAI.DeadCount = 3;
            DisplayTimer.minutes = 3;
            isLevel_clicked = true;
        }
        else
        {
            locked2.color = unlocked;
            // The flag is disarmed but level keeps any earlier value; Play_mission still will not
            // load until a valid pick sets the flag again.
            isLevel_clicked = false;
        }
    }

    public void L3()
    {
        if (PlayerPrefs.GetInt("maplevel3") >= 3)
        {
            locked3.color = locked;
            level = 3;
            InsantiateAI.DeadCount = 4;
            DisplayTimer.minutes = 4;
            isLevel_clicked = true;
        }
        else
        {
            locked3.color = unlocked;
            isLevel_clicked = false;
        }
    }

    public void L4()
    {
        if (PlayerPrefs.GetInt("maplevel3") >= 4)
        {
            locked4.color = locked;
            level = 4;
            InsantiateAI.DeadCount = 5;
            DisplayTimer.minutes = 5;
            isLevel_clicked = true;
        }
        else
        {
            locked4.color = unlocked;
            isLevel_clicked = false;
        }
    }


    public void L5()
    {
        if (PlayerPrefs.GetInt("maplevel3") >= 5)
        {
            locked5.color = locked;
            level = 5;
            InsantiateAI.DeadCount = 6;
            DisplayTimer.minutes = 6;
            isLevel_clicked = true;
        }
        else
        {
            locked5.color = unlocked;
            isLevel_clicked = false;
        }
    }

    /// <summary>
    /// For levels 2 through 7, DeadCount and minutes both equal the level number plus one; for
    /// example, L6 sets both to 7.
    /// </summary>
    public void L6()
    {
        if (PlayerPrefs.GetInt("maplevel3") >= 6)
        {
            locked6.color = locked;
            level = 6;
            DisplayTimer.minutes = 7;
            InsantiateAI.DeadCount = 7;
            isLevel_clicked = true;
        }
        else
        {
            locked6.color = unlocked;
            isLevel_clicked = false;
        }
    }


    public void L7()
    {
        if (PlayerPrefs.GetInt("maplevel3") >= 7)
        {
            locked7.color = locked;
            level = 7;
            DisplayTimer.minutes = 8;
            InsantiateAI.DeadCount = 8;
            isLevel_clicked = true;
        }
        else
        {
            locked7.color = unlocked;
            isLevel_clicked = false;
        }
    }

    /// <summary>
    /// From level 8 the two values split. Here DeadCount stays at 8 like L7, while minutes drops
    /// from 8 to 7.
    /// </summary>
    public void L8()
    {
        if (PlayerPrefs.GetInt("maplevel3") >= 8)
        {
            locked8.color = locked;
            level = 8;
            InsantiateAI.DeadCount = 8;
            DisplayTimer.minutes = 7;
            isLevel_clicked = true;
        }
        else
        {
            locked8.color = unlocked;
            isLevel_clicked = false;
        }
    }

    public void L9()
    {
        if (PlayerPrefs.GetInt("maplevel3") >= 9)
        {
            locked9.color = locked;
            level = 9;
            InsantiateAI.DeadCount = 9;
            DisplayTimer.minutes = 8;
            isLevel_clicked = true;
        }
        else
        {
            locked9.color = unlocked;
            isLevel_clicked = false;
        }
    }

    public void L10()
    {
        if (PlayerPrefs.GetInt("maplevel3") >= 10)
        {
            locked10.color = locked;
            level = 10;
            InsantiateAI.DeadCount = 10;
            DisplayTimer.minutes = 8;
            isLevel_clicked = true;
        }
        else
        {
            locked10.color = unlocked;
            isLevel_clicked = false;
        }
    }

    public void L11()
    {
        if (PlayerPrefs.GetInt("maplevel3") >= 11)
        {
            locked11.color = locked;
            level = 11;
            InsantiateAI.DeadCount = 11;
            DisplayTimer.minutes = 8;
            isLevel_clicked = true;
        }
        else
        {
            locked11.color = unlocked;
            isLevel_clicked = false;
        }
    }

    public void L12()
    {
        if (PlayerPrefs.GetInt("maplevel3") >= 12)
        {
            locked12.color = locked;
            level = 12;
            InsantiateAI.DeadCount = 11;
            DisplayTimer.minutes = 7;
            isLevel_clicked = true;
        }
        else
        {
            locked12.color = unlocked;
            isLevel_clicked = false;
        }
    }
    /// <summary>
    /// Minutes falls sharply for the last levels, from 7 at L12 to 3 here, then 2 at L14 and 1 at
    /// L15, while DeadCount keeps rising.
    /// </summary>
    public void L13()
    {
        if (PlayerPrefs.GetInt("maplevel3") >= 13)
        {
            locked13.color = locked;
            level = 13;
            InsantiateAI.DeadCount = 12;
            DisplayTimer.minutes = 3;
            isLevel_clicked = true;
        }
        else
        {
            locked13.color = unlocked;
            isLevel_clicked = false;
        }
    }
    public void L14()
    {
        if (PlayerPrefs.GetInt("maplevel3") >= 14)
        {
            locked14.color = locked;
            level = 14;
            InsantiateAI.DeadCount = 13;
            DisplayTimer.minutes = 2;
            isLevel_clicked = true;
        }
        else
        {
            locked14.color = unlocked;
            isLevel_clicked = false;
        }
    }
    /// <summary>
    /// The last level of the map has the highest DeadCount, 16, and the lowest minutes, 1, of all
    /// fifteen levels.
    /// </summary>
    public void L15()
    {
        if (PlayerPrefs.GetInt("maplevel3") >= 15)
        {
            locked15.color = locked;
            level = 15;
            InsantiateAI.DeadCount = 16;
            DisplayTimer.minutes = 1;
            isLevel_clicked = true;
        }
        else
        {
            locked15.color = unlocked;
            isLevel_clicked = false;
        }
    }
}
