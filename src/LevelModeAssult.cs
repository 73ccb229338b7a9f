/*
 * Runs a level-select screen of 15 levels. Start reads the highest unlocked level from the
 * PlayerPrefs key "levelAssult" and shows a lock overlay on each level above it. Each button
 * method, L1 to L15, checks that value and then writes the level's settings into the statics
 * level, MissionSelectAssult.isLevelMode, InsantiateAiS.SpawnCount and DisplayTimer.minutes. It
 * then loads the scene with build index lv_no, and those statics carry the choice into it.
 * Play_mission loads the same scene only when isLevel_clicked is true.
 */
using UnityEngine;

public class LevelModeAssult : MonoBehaviour
{

    /// <summary>
    /// This is the build index of the gameplay scene. Every level loads this same scene and differs
    /// only in the statics set before loading.
    /// </summary>
    public int lv_no;

    public AudioSource audio_source;
    public AudioClip audioclip;

    public GameObject level_loading;
    /// <summary>
    /// Being static, it keeps its value across scene loads, so Start resets it to false each time
    /// this screen opens.
    /// </summary>
    public static bool isLevel_clicked;

    public Color locked;
    public Color unlocked;

    /// <summary>
    /// These are lock overlays for levels 2 to 15. Level 1 has none, and its button loads without a
    /// check.
    /// </summary>
    public GameObject locked2;
    public GameObject locked3;
    public GameObject locked4;
    public GameObject locked5;
    public GameObject locked6;
    public GameObject locked7;
    private int page;
    public GameObject locked8;
    public GameObject locked9;
    public GameObject locked10;
    public GameObject locked11;
    public GameObject locked12;
    public GameObject locked13;
    public GameObject locked14;
    public GameObject locked15;

    /// <summary>
    /// Being static, the chosen level number is still readable after Application.LoadLevel replaces
    /// the scene. It is 0 until a level is picked.
    /// </summary>
    public static int level = 0;

    public void Play_clip()
    {
        audio_source.clip = audioclip;
        audio_source.Play();
    }

    void Start()
    {
        // timeScale is global and survives scene loads, so any value set in an earlier scene, such
        // as 0, is reset to normal speed here.
        Time.timeScale = 1;
        level_loading.SetActive(false);
        isLevel_clicked = false;
        page = 0;

        // GetInt returns 0 when the key is missing, so on a fresh save every overlay from 2 to 15
        // is shown. For example, a stored 5 hides locked2 to locked5 and shows locked6 to
        // locked15.
        if (PlayerPrefs.GetInt("levelAssult") >= 2)
        {
            locked2.SetActive(false);
        }
        else { locked2.SetActive(true); }
        if (PlayerPrefs.GetInt("levelAssult") >= 3)
        {
            locked3.SetActive(false);
        }
        else { locked3.SetActive(true); }
        if (PlayerPrefs.GetInt("levelAssult") >= 4)
        {
            locked4.SetActive(false);
        }
        else { locked4.SetActive(true); }
        if (PlayerPrefs.GetInt("levelAssult") >= 5)
        {
            locked5.SetActive(false);
        }
        else { locked5.SetActive(true); }
        if (PlayerPrefs.GetInt("levelAssult") >= 6)
        {
            locked6.SetActive(false);
        }
        else { locked6.SetActive(true); }
        if (PlayerPrefs.GetInt("levelAssult") >= 7)
        {
            locked7.SetActive(false);
        }
        else { locked7.SetActive(true); }
        if (PlayerPrefs.GetInt("levelAssult") >= 8)
        {
            locked8.SetActive(false);
        }
        else { locked8.SetActive(true); }
        if (PlayerPrefs.GetInt("levelAssult") >= 9)
        {
            locked9.SetActive(false);
        }
        else { locked9.SetActive(true); }

        if (PlayerPrefs.GetInt("levelAssult") >= 10)
        {
            locked10.SetActive(false);
        }
        else { locked10.SetActive(true); }
        if (PlayerPrefs.GetInt("levelAssult") >= 11)
        {
            locked11.SetActive(false);
        }
        else { locked11.SetActive(true); }
        if (PlayerPrefs.GetInt("levelAssult") >= 12)
        {
            locked12.SetActive(false);
        }
        else { locked12.SetActive(true); }
        if (PlayerPrefs.GetInt("levelAssult") >= 13)
        {
            locked13.SetActive(false);
        }
        else { locked13.SetActive(true); }

        if (PlayerPrefs.GetInt("levelAssult") >= 14)
        {
            locked14.SetActive(false);
        }
        else { locked14.SetActive(true); }
        if (PlayerPrefs.GetInt("levelAssult") >= 15)
        {
            locked15.SetActive(false);
        }
        else { locked15.SetActive(true); }
    }

    public void Next()
    {
        page+= 1;

    }

    public void Back()
    {
        page -= 1;

    }

    /// <summary>
    /// Clamps page to 0..2 every frame, so right after Next or Back it can briefly be -1 or 3.
    /// </summary>
    void Update()
    {

        if (page <= 0)
        {
            page = 0;
        }

        if (page >= 2)
        {
            page = 2;
        }

    }

    /// <summary>
    /// This plays the click and clears isLevel_clicked, so a later Play_mission loads nothing until
    /// the flag is set true again.
    /// </summary>
    public void close_weapon_www()
    {
        Play_clip();
        isLevel_clicked = false;
    }

    /// <summary>
    /// The click sound plays even when no scene is loaded.
    /// </summary>
    public void Play_mission()
    {
        Play_clip();
        if (isLevel_clicked == true)
        {

            level_loading.SetActive(true);
            // This path assigns none of the level statics, so the loaded scene sees whatever
            // values were set last.
            Application.LoadLevel(lv_no);
        }
    }

    /// <summary>
    /// Level 1 is always playable, with no PlayerPrefs check. It sets SpawnCount to 2 and minutes
    /// to 2.
    /// </summary>
    public void L1()
    {
        Play_clip();
        level = 1;
        MissionSelectAssult.isLevelMode = true;
        InsantiateAiS.SpawnCount = 2;
        print("before game play" + InsantiateAiS.SpawnCount);
        DisplayTimer.minutes = 2;
        level_loading.SetActive(true);
        // The statics are written before LoadLevel because they are what the loaded scene
        // receives.
        Application.LoadLevel(lv_no);
    }
    public void L2()
    {
        // A level unlocks when the stored value is at least its number. The locked branch re-shows
        // the overlay and clears isLevel_clicked without playing the click.
        if (PlayerPrefs.GetInt("levelAssult") >= 2)
        {
            Play_clip();
            locked2.SetActive(false);
            level = 2;
            MissionSelectAssult.isLevelMode = true;
            // Across L1 to L15, SpawnCount mostly rises, from 2 up to 15. Minutes follow no fixed
            // order: for example, 8 at L10 and 2 at L14.
            InsantiateAiS.SpawnCount = 3;
            DisplayTimer.minutes = 2;
            level_loading.SetActive(true);
            Application.LoadLevel(lv_no);
        }
        else
        {
            locked2.SetActive(true);
            isLevel_clicked = false;
        }
    }
    public void L3()
    {
        if (PlayerPrefs.GetInt("levelAssult") >= 3)
        {
            Play_clip();
            locked3.SetActive(false);
            level = 3;
            MissionSelectAssult.isLevelMode = true;
            InsantiateAiS.SpawnCount = 4;
            DisplayTimer.minutes = 3;
            level_loading.SetActive(true);
            Application.LoadLevel(lv_no);
        }
        else
        {
            locked3.SetActive(true);
            isLevel_clicked = false;
        }
    }
    public void L4()
    {
        if (PlayerPrefs.GetInt("levelAssult") >= 4)
        {
            Play_clip();
            locked4.SetActive(false);
            level = 4;
            MissionSelectAssult.isLevelMode = true;
            InsantiateAiS.SpawnCount = 5;
            DisplayTimer.minutes = 4;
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

        if (PlayerPrefs.GetInt("levelAssult") >= 5)
        {
            Play_clip();
            locked5.SetActive(false);
            level = 5;
            MissionSelectAssult.isLevelMode = true;
            InsantiateAiS.SpawnCount = 6;
            DisplayTimer.minutes = 5;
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
        if (PlayerPrefs.GetInt("levelAssult") >= 6)
        {
            Play_clip();
            locked6.SetActive(false);
            level = 6;
            MissionSelectAssult.isLevelMode = true;
            InsantiateAiS.SpawnCount = 7;
            DisplayTimer.minutes = 5;
            level_loading.SetActive(true);
            Application.LoadLevel(lv_no);
        }
        else
        {
            locked6.SetActive(true);
            isLevel_clicked = false;
        }
    }

    public void L7()
    {
        if (PlayerPrefs.GetInt("levelAssult") >= 7)
        {
            Play_clip();
            locked7.SetActive(false);
            level = 7;
            MissionSelectAssult.isLevelMode = true;
            InsantiateAiS.SpawnCount = 8;
            DisplayTimer.minutes = 5;
            level_loading.SetActive(true);
            Application.LoadLevel(lv_no);
        }
        else
        {
            // From L7 on, a locked press only clears isLevel_clicked and leaves the overlay as
            // Start set it.
            isLevel_clicked = false;
        }
    }
    /// <summary>
    /// From L8 on, the unlocked branch does not touch the overlay either, because Start already hid
    /// it.
    /// </summary>
    public void L8()
    {
        if (PlayerPrefs.GetInt("levelAssult") >= 8)
        {
            Play_clip();
            level = 8;
            MissionSelectAssult.isLevelMode = true;
            InsantiateAiS.SpawnCount = 9;
            DisplayTimer.minutes = 6;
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
        if (PlayerPrefs.GetInt("levelAssult") >= 9)
        {
            Play_clip();
            level = 9;
            MissionSelectAssult.isLevelMode = true;
            // L9 repeats L8's SpawnCount of 9 with a shorter timer, 5 minutes instead of 6.
            InsantiateAiS.SpawnCount = 9;
            DisplayTimer.minutes = 5;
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
        if (PlayerPrefs.GetInt("levelAssult") >= 10)
        {
            Play_clip();
            level = 10;
            MissionSelectAssult.isLevelMode = true;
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
        if (PlayerPrefs.GetInt("levelAssult") >= 11)
        {
            Play_clip();
            level = 11;
            MissionSelectAssult.isLevelMode = true;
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
        if (PlayerPrefs.GetInt("levelAssult") >= 12)
        {
            Play_clip();
            level = 12;
            MissionSelectAssult.isLevelMode = true;
            // L12 keeps L11's SpawnCount of 11 and lowers minutes from 8 to 7.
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
        if (PlayerPrefs.GetInt("levelAssult") >= 13)
        {
            Play_clip();
            level = 13;
            MissionSelectAssult.isLevelMode = true;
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
        if (PlayerPrefs.GetInt("levelAssult") >= 14)
        {
            Play_clip();
            level = 14;
            MissionSelectAssult.isLevelMode = true;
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
        if (PlayerPrefs.GetInt("levelAssult") >= 15)
        {
            Play_clip();
            level = 15;
            MissionSelectAssult.isLevelMode = true;
            // SpawnCount jumps from 13 at L14 to 15 here.
            InsantiateAiS.SpawnCount = 15;
            DisplayTimer.minutes = 4;
            level_loading.SetActive(true);
            Application.LoadLevel(lv_no);
        }
        else
        {
            isLevel_clicked = false;
        }
    }


}
