/*
 * Runs the in-match HUD and the end-of-level flow for four mission modes, picked by the static
 * flags MissionSelect.isLevelMode, iszombies, isHostage and isbombsDisposal. Each frame, Update
 * refreshes the kill and objective counters and compares them with static targets held on the
 * spawner classes. When they match, it shows the cleared dialog and freezes play with
 * Time.timeScale = 0; when DisplayTimer.isGameOver is set, it shows the failure dialog with the
 * restart button for the active mode. The Restrat_* handlers replay the current level and the
 * Next_* handlers advance it; both rewrite the shared static spawn counts and timer minutes from
 * per-level tables and set timeScale back to 1. The joystick layout is a saved preference that
 * Start reads back and Joy_Settings changes.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;
using GameSolutions;
using TacticalAI;

/// <summary>
/// Every public field is wired in the Inspector. Start, Update and the button handlers use them
/// without null checks, so an unassigned reference throws as soon as the matching code path runs.
/// </summary>
public class InGame : MonoBehaviour
{
    /// <summary>
    /// Update turns Host_bomb_bk on in bomb and hostage modes and off in level and zombie modes.
    /// desc_text is the animated mission brief: the Next_* handlers show it, and calltoext hides it
    /// seven scaled seconds later.
    /// </summary>
    public GameObject Host_bomb_bk, desc_text;
    /// <summary>
    /// des_text holds the brief's wording, which the Next_* handlers build from the spawn targets
    /// after their level tables have run.
    /// </summary>
    public Text des_text;
    /// <summary>
    /// Update uses this flag to alternate between the wave 1 and wave 2 banners. Start clears it so
    /// that the wave 1 banner can appear once the scene begins.
    /// </summary>
    bool isWaveOneShown = false;
    public Text wave_text;
    /// <summary>
    /// Start hides all four Next buttons. Update then activates the one that matches the current
    /// mode on every frame, so Start's hiding lasts only until the first Update.
    /// </summary>
    public GameObject Next_hostage, Next_bomb, Next_levelMode, Next_ZombiesMode;
    /// <summary>
    /// Only the game-over branch of Update touches these buttons. It shows the restart button for
    /// each mode flag that is set and hides the other three.
    /// </summary>
    public GameObject restart_hostage, restart_bomb, restart_levelMode , restart_ZombiesMode;

    /// <summary>
    /// Update enables and disables these spawner components each frame to match the mode, and Awake
    /// sets INSATIATEAIS. The static fields on their classes (total_*, SpawnCount) are the targets
    /// this class compares against.
    /// </summary>
    public bombsInsantiate bombsinstiate;
    public HostageInsantiate hosatgaeins;
    public InsantiateAiZombies insazombies;
    public InsantiateAiS INSATIATEAIS;
    /// <summary>
    /// Shows "done/total" for bombs or hostages. Update sets it to an empty string in level and
    /// zombie modes.
    /// </summary>
    public Text bumbs_counter;
    /// <summary>
    /// Update puts one of these two sprites on both_image_bomb_hostage, according to whether the
    /// mode is bomb or hostage.
    /// </summary>
    public Sprite bomb_image, hostage_image;
    public GameObject both_image_bomb_hostage;
    public GameObject Pause_dialog;
    public MapCanvasController map_controller;
    public static int gold;
    public GameObject Dialog_Over;
    public GameObject Dialog_Cleared;
    public Text death_text, coinz, Level_no;
    /// <summary>
    /// Start copies this Inspector value into PlayerPrefs under "scores" without calling Save, so
    /// it is written out only when PlayerPrefs next flushes.
    /// </summary>
    public int scores;
    /// <summary>
    /// Start is the only place that resets these flags. Restrat_* and Next_* calls within the same
    /// scene do not re-arm them, so each ad hook fires at most once per scene load.
    /// </summary>
    private bool isFailAdShown, isClearedAdShown;
    /// <summary>
    /// The three sets of stat labels feed three different panels: the "_p" set fills the pause
    /// dialog, the unsuffixed set fills the game-over dialog, and the "2" set fills the cleared
    /// dialog.
    /// </summary>
    public Text killed_enemy_p, head_shots_p, body_shots_p, overall_timing_p;
    public Text killed_enemy, head_shots, body_shots, overall_timing;
    public Text killed_enemy2, head_shots2, body_shots2, overall_timing2;
    /// <summary>
    /// togglebtn.isOn set to true selects the static joystick and look pad, and false selects the
    /// dynamic pair.
    /// </summary>
    public  Toggle togglebtn;


    /// <summary>
    /// Joy_Settings and Start keep exactly one joystick object and one look-pad object active,
    /// always the static pair together or the dynamic pair together.
    /// </summary>
    public GameObject joy_static, joy_dynamic, lookPad_static, lookPad_Dynamic;
    public Text joystick_check_label;

    /// <summary>
    /// Handler for the layout toggle. It applies the choice at once by swapping the active joystick
    /// and look-pad objects, and stores "YES" or "NO" under "joyS" so that Start can restore the
    /// same layout on the next scene load.
    /// </summary>
    public void Joy_Settings()
    {
        if (togglebtn.isOn)
        {
            joystick_check_label.text = "Static Joy_Stick";
            // The explicit Save writes the preference to storage at once, so the choice survives
            // even if the app is closed before PlayerPrefs would flush on its own.
            PlayerPrefs.SetString("joyS", "YES");
            PlayerPrefs.Save();
            joy_static.SetActive(true);
            joy_dynamic.SetActive(false);
            lookPad_static.SetActive(true);
            lookPad_Dynamic.SetActive(false);
        }
        else
        {
            joystick_check_label.text = "Dynamic Joy_Stick";
            PlayerPrefs.SetString("joyS", "NO");
            PlayerPrefs.Save();
            joy_static.SetActive(false);
            joy_dynamic.SetActive(true);
            lookPad_static.SetActive(false);
            lookPad_Dynamic.SetActive(true);
        }


    }


    /// <summary>
    /// Sets up the scene's initial state. It restores the saved joystick layout, hides the Next
    /// buttons and all three dialogs, clears both ad flags and both kill counters, and delays
    /// enabling the map controller by one second.
    /// </summary>
    void Start()
    {
        isWaveOneShown = false;
        // Only the exact string "YES" selects the static layout. Any other stored value, or a key
        // that was never written, falls through to the dynamic layout.
        if (PlayerPrefs.GetString("joyS") == "YES")
        {
            joystick_check_label.text = "Static Joy_Stick";
            joy_static.SetActive(true);
            joy_dynamic.SetActive(false);
            lookPad_static.SetActive(true);
            lookPad_Dynamic.SetActive(false);
        }
        else
        {
            joystick_check_label.text = "Dynamic Joy_Stick";
            joy_static.SetActive(false);
            joy_dynamic.SetActive(true);
            lookPad_static.SetActive(false);
            lookPad_Dynamic.SetActive(true);
        }
        Next_hostage.SetActive(false);
        Next_bomb.SetActive(false);
        Next_levelMode.SetActive(false);
        Next_ZombiesMode.SetActive(false);
        Pause_dialog.SetActive(false);
        isClearedAdShown = false;
        isFailAdShown = false;
        // Both counters are static, so they carry over from the previous scene unless they are
        // cleared here. Zeroing them makes the HUD start at 0 and lets Update's wave 1 banner
        // check fire.
        CharacterDamage.death_counter = 0;
        TacticalAI.HealthScript.death_counter = 0;
        PlayerPrefs.SetInt("scores", scores);
        Dialog_Over.SetActive(false);
        Dialog_Cleared.SetActive(false);
        // Invoke waits in scaled time. If the game is paused before the second has passed, the map
        // controller is not enabled until time runs again.
        Invoke("delayMap", 1);
    }
    /// <summary>
    /// Handler for the level-mode restart button. It clears the game-over flag, restores health,
    /// zeroes both kill counters and runs the level table again for the unchanged
    /// managerSelection.level. Example: level 12 passes the "&gt;= 10" tier (10, 8.0), then "&gt;=
    /// 11" (11, 8.0), then "&gt;= 12" (11, 7.0), and ends with 11 enemies and 7 minutes. A level
    /// below 1 matches no tier, so the previous counts and timer stay in place.
    /// </summary>
    public void Restrat_levelMode()
    {
       
        // This flag has to be cleared. Otherwise the game-over branch in Update would show the
        // dialog again and set timeScale back to 0 on the next frame.
        DisplayTimer.isGameOver = false;


        // curr_health is static, so setting it here restores the player's health without needing a
        // reference to the player object.
        FPSPlayer.curr_health = 100.0f;
        CharacterDamage.death_counter=0;
        TacticalAI.HealthScript.death_counter = 0;
        

        // Tiers are cumulative: each later ">=" check overwrites the earlier ones, so the last
        // matching block wins. Level 1 has its own "== 1" block with the level list's L1 values.
        if ( managerSelection.level == 1)
        {
            // another_timing and minutes always receive the same value through the chained
            // assignment, so the two timer fields start each attempt in agreement.
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 2;
            DisplayTimer.another_timing = DisplayTimer.minutes = 2.0f;
        }
        if ( managerSelection.level >= 2)
        {
            // total_enemies and SpawnCount are set together so that the kill target shown and
            // checked in Update matches the number spawned. Example: level 4 sets both to 5 with a
            // 4-minute timer.
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 3;
            DisplayTimer.another_timing = DisplayTimer.minutes = 2.0f;
        }
        if ( managerSelection.level >= 3)
        {
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 4;
            DisplayTimer.another_timing = DisplayTimer.minutes = 3.0f;
        }
        if ( managerSelection.level >= 4)
        {
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 5;
            DisplayTimer.another_timing = DisplayTimer.minutes = 4.0f;
        }
        if ( managerSelection.level >= 5)
        {
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 6;
            DisplayTimer.another_timing = DisplayTimer.minutes = 5.0f;
        }
        if ( managerSelection.level >= 6)
        {
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 7;
            DisplayTimer.another_timing = DisplayTimer.minutes = 5.0f;
        }
        if ( managerSelection.level >= 7)
        {
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 8;
            DisplayTimer.another_timing = DisplayTimer.minutes = 5.0f;
        }
        if ( managerSelection.level >= 8)
        {
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 9;
            DisplayTimer.another_timing = DisplayTimer.minutes = 6.0f;
        }
        // Level 9 has no tier of its own at this point; it falls through to the level 8 values
        // until the "== 9" check at the end overrides it.
        if (  managerSelection.level >= 10)
        {
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 10;
            DisplayTimer.another_timing = DisplayTimer.minutes = 8.0f;
        }
        if (  managerSelection.level >= 11)
        {
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 11;
            DisplayTimer.another_timing = DisplayTimer.minutes = 8.0f;
        }
        if (  managerSelection.level >= 12)
        {
            // Level 12 keeps the 11-enemy count from level 11 but shortens the timer from 8 to 7
            // minutes.
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 11;
            DisplayTimer.another_timing = DisplayTimer.minutes = 7.0f;
        }
        if ( managerSelection.level >= 13)
        {
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 12;
            // From level 13 the enemy count keeps rising while the timer drops sharply: 3 minutes
            // here, 2 at level 14, then 4 at level 15 and above.
            DisplayTimer.another_timing =  DisplayTimer.minutes = 3.0f;
        }
        if (  managerSelection.level >= 14)
        {
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 13;
            DisplayTimer.another_timing = DisplayTimer.minutes = 2.0f;
        }
        if ( managerSelection.level >= 15)
        {
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 15;
            // Any level of 15 or more ends at this tier (15 enemies, 4 minutes), because no later
            // check applies to those levels.
            DisplayTimer.another_timing = DisplayTimer.minutes = 4.0f;
        }
        // This check runs last so that level 9 alone ends with 9 enemies and 5 minutes, after the
        // ">= 8" tier has set it.
        if ( managerSelection.level == 9)
        {
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 9;
            DisplayTimer.another_timing = DisplayTimer.minutes = 5.0f;
        }
        // Undoes the timeScale of 0 that Update set when it showed the game-over dialog, so that
        // play and scaled timers resume.
        Time.timeScale = 1.0f;
        Dialog_Over.SetActive(false);
    }
    /// <summary>
    /// Handler for the zombie-mode restart button, with the same tier table as level mode but keyed
    /// on ZombieMap1.level and writing the zombie spawn fields. Among kill counters it clears only
    /// CharacterDamage.death_counter, which is the counter Update compares with total_zombies in
    /// this mode. Example: level 15 ends with 15 zombies and 4 minutes.
    /// </summary>
    public void Restrat_Zombie()
    {
       
        DisplayTimer.isGameOver = false;
       
     
        FPSPlayer.curr_health = 100.0f;
        CharacterDamage.death_counter = 0;

        if (ZombieMap1.level == 1)
        {
            InsantiateAiZombies.total_zombies = InsantiateAiZombies.SpawnCount = 2;
            DisplayTimer.another_timing = DisplayTimer.minutes = 2.0f;
        }
        if (ZombieMap1.level >= 2)
        {
            InsantiateAiZombies.total_zombies = InsantiateAiZombies.SpawnCount = 3;
            DisplayTimer.another_timing = DisplayTimer.minutes = 2.0f;
        }
        if (ZombieMap1.level >= 3)
        {
            InsantiateAiZombies.total_zombies = InsantiateAiZombies.SpawnCount = 4;
            DisplayTimer.another_timing = DisplayTimer.minutes = 3.0f;
        }
        if (ZombieMap1.level >= 4)
        {
            InsantiateAiZombies.total_zombies = InsantiateAiZombies.SpawnCount = 5;
            DisplayTimer.another_timing = DisplayTimer.minutes = 4.0f;
        }
        if (ZombieMap1.level >= 5)
        {
            InsantiateAiZombies.total_zombies = InsantiateAiZombies.SpawnCount = 6;
            DisplayTimer.another_timing = DisplayTimer.minutes = 5.0f;
        }
        if (ZombieMap1.level >= 6)
        {
            InsantiateAiZombies.total_zombies = InsantiateAiZombies.SpawnCount = 7;
            DisplayTimer.another_timing = DisplayTimer.minutes = 5.0f;
        }
        if (ZombieMap1.level >= 7)
        {
            InsantiateAiZombies.total_zombies = InsantiateAiZombies.SpawnCount = 8;
            DisplayTimer.another_timing = DisplayTimer.minutes = 5.0f;
        }
        if (ZombieMap1.level >= 8)
        {
            InsantiateAiZombies.total_zombies = InsantiateAiZombies.SpawnCount = 9;
            DisplayTimer.another_timing = DisplayTimer.minutes = 6.0f;
        }
       


        // Level 9 skips this tier and all the later ">=" tiers, so until the final "== 9" check it
        // still holds the level 8 values of 9 zombies and 6 minutes.
        if (ZombieMap1.level >= 10)
        {
            InsantiateAiZombies.total_zombies = InsantiateAiZombies.SpawnCount = 10;
            DisplayTimer.another_timing = DisplayTimer.minutes = 8.0f;
        }
        if (ZombieMap1.level >= 11)
        {
            InsantiateAiZombies.total_zombies = InsantiateAiZombies.SpawnCount = 11;
            DisplayTimer.another_timing = DisplayTimer.minutes = 8.0f;
        }
        if (ZombieMap1.level >= 12)
        {
            InsantiateAiZombies.total_zombies = InsantiateAiZombies.SpawnCount = 11;
            DisplayTimer.another_timing = DisplayTimer.minutes = 7.0f;
        }
        if (ZombieMap1.level >= 13)
        {
            InsantiateAiZombies.total_zombies = InsantiateAiZombies.SpawnCount = 12;
            DisplayTimer.another_timing = DisplayTimer.minutes = 3.0f;
        }
        if (ZombieMap1.level >= 14)
        {
            InsantiateAiZombies.total_zombies = InsantiateAiZombies.SpawnCount = 13;
            DisplayTimer.another_timing = DisplayTimer.minutes = 2.0f;
        }
        if (ZombieMap1.level >= 15)
        {
            InsantiateAiZombies.total_zombies = InsantiateAiZombies.SpawnCount = 15;
            DisplayTimer.another_timing = DisplayTimer.minutes = 4.0f;
        }
        // This comes last, so zombie level 9 ends at 9 zombies and 5 minutes.
        if (ZombieMap1.level == 9)
        {
            InsantiateAiZombies.total_zombies = InsantiateAiZombies.SpawnCount = 9;
            DisplayTimer.another_timing = DisplayTimer.minutes = 5.0f;
        }


		Time.timeScale = 1.0f;
        Dialog_Over.SetActive(false);
    }
    /// <summary>
    /// Handler for the hostage-mode restart button. It clears the rescue counter and the enemy kill
    /// counter, the two counters in Update's hostage clear condition, and then sets the hostage,
    /// enemy and timer values from one table. Example: level 13 ends with 5 hostages, 12 enemies
    /// and 3 minutes.
    /// </summary>
    public void Restrat_Rescue()
    {
     
        DisplayTimer.isGameOver = false;
     
        FPSPlayer.curr_health = 100.0f;
        NewRescueHostage.hostage_counter = 0;
        TacticalAI.HealthScript.death_counter = 0;

        if ( HostageSelection.level == 1)
        {
            // Both hostage fields are set together so that the "rescued/total" HUD text and the
            // spawn count agree.
            HostageInsantiate.total_hostages =  HostageInsantiate.SpawnCount = 1;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 2;
            DisplayTimer.another_timing = DisplayTimer.minutes = 2.0f;
        }
        if ( HostageSelection.level >= 2)
        {
            HostageInsantiate.total_hostages =  HostageInsantiate.SpawnCount = 1;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 3;
            DisplayTimer.another_timing = DisplayTimer.minutes = 2.0f;
        }
        if ( HostageSelection.level >= 3)
        {
            HostageInsantiate.total_hostages =  HostageInsantiate.SpawnCount = 2;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 4;
            DisplayTimer.another_timing = DisplayTimer.minutes = 3.0f;
        }
        if ( HostageSelection.level >= 4)
        {
            HostageInsantiate.total_hostages =  HostageInsantiate.SpawnCount = 2;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 5;
            DisplayTimer.another_timing = DisplayTimer.minutes = 4.0f;
        }
        if ( HostageSelection.level >= 5)
        {
            HostageInsantiate.total_hostages =  HostageInsantiate.SpawnCount = 3;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 6;
            DisplayTimer.another_timing = DisplayTimer.minutes = 5.0f;
        }
        if ( HostageSelection.level >= 6)
        {
            HostageInsantiate.total_hostages =  HostageInsantiate.SpawnCount = 3;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 7;
            DisplayTimer.another_timing = DisplayTimer.minutes = 5.0f;
        }
        if ( HostageSelection.level >= 7)
        {
            HostageInsantiate.total_hostages =  HostageInsantiate.SpawnCount = 4;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 8;
            DisplayTimer.another_timing = DisplayTimer.minutes = 5.0f;
        }
        if ( HostageSelection.level >= 8)
        {
            HostageInsantiate.total_hostages =  HostageInsantiate.SpawnCount = 4;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 9;
            DisplayTimer.another_timing = DisplayTimer.minutes = 6.0f;
        }
       if (  HostageSelection.level >= 10)
        {
            HostageInsantiate.total_hostages =  HostageInsantiate.SpawnCount = 4;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 10;
            DisplayTimer.another_timing = DisplayTimer.minutes = 8.0f;
        }
        if (  HostageSelection.level >= 11)
        {
            HostageInsantiate.total_hostages = HostageInsantiate.SpawnCount = 5;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 11;
            DisplayTimer.another_timing = DisplayTimer.minutes = 8.0f;
        }
        if (  HostageSelection.level >= 12)
        {
            // Level 12 lowers the hostage count from 5 back to 4, while the enemy count holds at
            // 11 and the timer drops to 7 minutes.
            HostageInsantiate.total_hostages =  HostageInsantiate.SpawnCount = 4;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 11;
            DisplayTimer.another_timing = DisplayTimer.minutes = 7.0f;
        }
        if ( HostageSelection.level >= 13)
        {
            HostageInsantiate.total_hostages = HostageInsantiate.SpawnCount = 5;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 12;
            DisplayTimer.another_timing = DisplayTimer.minutes =  3.0f;
        }
        if (  HostageSelection.level >= 14)
        {
            HostageInsantiate.total_hostages =  HostageInsantiate.SpawnCount = 5;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 13;
            DisplayTimer.another_timing = DisplayTimer.minutes = 2.0f;
        }
        if ( HostageSelection.level >= 15)
        {
            // At level 15 and above the hostage count jumps from 5 to 12, the largest step in this
            // table.
            HostageInsantiate.total_hostages =  HostageInsantiate.SpawnCount = 12;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 15;
            DisplayTimer.another_timing = DisplayTimer.minutes = 4.0f;
        }
        // This is the last override, so level 9 ends at 5 hostages, 9 enemies and 5
        // minutes.
        if ( HostageSelection.level == 9)
        {
            HostageInsantiate.total_hostages =  HostageInsantiate.SpawnCount = 5;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 9;
            DisplayTimer.another_timing = DisplayTimer.minutes = 5.0f;
        }
		Time.timeScale = 1.0f;
        Dialog_Over.SetActive(false);

    }

    /// <summary>
    /// Handler for the bomb-mode restart button. It clears the defuse counter and the enemy kill
    /// counter that Update's bomb clear condition compares, then sets the bomb, enemy and timer
    /// values from the table. Example: level 4 passes the "&gt;= 2", "&gt;= 3" and "&gt;= 4" tiers
    /// and ends with 2 bombs, 5 enemies and 4 minutes.
    /// </summary>
    public void Restrat_Defuse()
    {
      
        DisplayTimer.isGameOver = false;
      
        FPSPlayer.curr_health = 100.0f;
        NewBombTrigger.bomb_Counter = 0;
        TacticalAI.HealthScript.death_counter = 0;

        if ( BombSelection.level == 1)
        {
            bombsInsantiate.total_bombs =  bombsInsantiate.SpawnCount = 1;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 2;
            DisplayTimer.another_timing = DisplayTimer.minutes = 2.0f;
        }
        if ( BombSelection.level >= 2)
        {
            bombsInsantiate.total_bombs =  bombsInsantiate.SpawnCount = 1;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 3;
            DisplayTimer.another_timing = DisplayTimer.minutes = 2.0f;
        }
        if ( BombSelection.level >= 3)
        {
            bombsInsantiate.total_bombs =  bombsInsantiate.SpawnCount = 2;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 4;
            DisplayTimer.another_timing = DisplayTimer.minutes = 3.0f;
        }
        if ( BombSelection.level >= 4)
        {
            bombsInsantiate.total_bombs =  bombsInsantiate.SpawnCount = 2;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 5;
            DisplayTimer.another_timing = DisplayTimer.minutes = 4.0f;
        }
        if ( BombSelection.level >= 5)
        {
            bombsInsantiate.total_bombs =  bombsInsantiate.SpawnCount = 3;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 6;
            DisplayTimer.another_timing = DisplayTimer.minutes = 5.0f;
        }
        if ( BombSelection.level >= 6)
        {
            bombsInsantiate.total_bombs =  bombsInsantiate.SpawnCount = 3;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 7;
            DisplayTimer.another_timing = DisplayTimer.minutes = 5.0f;
        }
        if ( BombSelection.level >= 7)
        {
            bombsInsantiate.total_bombs =  bombsInsantiate.SpawnCount = 4;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 8;
            DisplayTimer.another_timing = DisplayTimer.minutes = 5.0f;
        }
        if ( BombSelection.level >= 8)
        {
            bombsInsantiate.total_bombs =  bombsInsantiate.SpawnCount = 4;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 9;
            DisplayTimer.another_timing = DisplayTimer.minutes = 6.0f;
        }
        if (  BombSelection.level >= 10)
        {
            bombsInsantiate.total_bombs =  bombsInsantiate.SpawnCount = 4;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 10;
            DisplayTimer.another_timing = DisplayTimer.minutes = 8.0f;
        }
        if (  BombSelection.level >= 11)
        {
            bombsInsantiate.total_bombs = bombsInsantiate.SpawnCount = 5;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 11;
            DisplayTimer.another_timing = DisplayTimer.minutes = 8.0f;
        }
        if (  BombSelection.level >= 12)
        {
            bombsInsantiate.total_bombs =  bombsInsantiate.SpawnCount = 4;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 11;
            DisplayTimer.another_timing = DisplayTimer.minutes = 7.0f;
        }
        if ( BombSelection.level >= 13)
        {
            bombsInsantiate.total_bombs = bombsInsantiate.SpawnCount = 5;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 12;
            DisplayTimer.another_timing = DisplayTimer.minutes =  3.0f;
        }
        if (  BombSelection.level >= 14)
        {
            bombsInsantiate.total_bombs =  bombsInsantiate.SpawnCount = 5;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 13;
            DisplayTimer.another_timing = DisplayTimer.minutes = 2.0f;
        }
        if ( BombSelection.level >= 15)
        {
            // Level 15 and above jump to 12 bombs, the same jump the hostage table makes for
            // hostages.
            bombsInsantiate.total_bombs =  bombsInsantiate.SpawnCount = 12;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 15;
            DisplayTimer.another_timing = DisplayTimer.minutes = 4.0f;
        }
        // Like the other tables, this final check pins level 9 to 5 bombs, 9 enemies
        // and 5 minutes.
        if ( BombSelection.level == 9)
        {
            bombsInsantiate.total_bombs =  bombsInsantiate.SpawnCount = 5;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 9;
            DisplayTimer.another_timing = DisplayTimer.minutes = 5.0f;
        }
			
		// The dialog is hidden before timeScale is restored. Both happen within this one call, so
		// the player never sees the order.
		Dialog_Over.SetActive(false);
        Time.timeScale = 1.0f;
    }
    /// <summary>
    /// Undoes Pause_button or the Escape pause in Update by restoring normal time and hiding the
    /// pause dialog.
    /// </summary>
    public void Resume_Pause()
    {
        Time.timeScale = 1.0f;
        Pause_dialog.SetActive(false);


    }
    /// <summary>
    /// Pause button handler. It notifies AdsManager, fills the pause panel with the current kill,
    /// head-shot and body-shot counters and the timer, and then freezes time.
    /// </summary>
    public void Pause_button()
    {
        AdsManager.Instance.LevelPauseddd();
        killed_enemy_p.text = "Killed: " + TacticalAI.HealthScript.death_counter;
        head_shots_p.text = "Head Shots:" + TacticalAI.HealthScript.head_shots_counter;
        body_shots_p.text = "Body Shots:" + TacticalAI.HealthScript.Body_shots_counter;
        // DisplayTimer.timing is joined into the text exactly as it is stored, with no rounding or
        // formatting, so its string form decides how the label reads.
        overall_timing_p.text = "Timing:" + DisplayTimer.timing + " Minutes";
        Time.timeScale = 0f;
        Pause_dialog.SetActive(true);
    }

    /// <summary>
    /// Started by Start's one-second Invoke, so that map_controller runs only after the rest of the
    /// scene has had a second to start.
    /// </summary>
    void delayMap()
    {
        map_controller.enabled = true;
    }

    /// <summary>
    /// Coroutine that fills and shows the cleared dialog after a delay. WaitForSeconds counts
    /// scaled time, so the four seconds stop counting while timeScale is 0. It zeroes the enemy
    /// kill counter only after writing that counter into the dialog text, so the dialog keeps the
    /// final count.
    /// </summary>
    IEnumerator DelayGameCleare()
    {
        yield return new WaitForSeconds(4);
        killed_enemy2.text = "Killed: " + TacticalAI.HealthScript.death_counter;
        head_shots2.text = "Head Shots:" + TacticalAI.HealthScript.head_shots_counter;
        body_shots2.text = "Body Shots:" + TacticalAI.HealthScript.Body_shots_counter;
        overall_timing2.text = "Timing:" + DisplayTimer.timing + " Minutes";
        Dialog_Cleared.SetActive(true);
        Time.timeScale = 0f;
        TacticalAI.HealthScript.death_counter = 0;
    }
   
    //---------------------------------LEVEL COMPLETED-----------------------------

    public void Next_LevelMode()
    {
        
        
        // Health is only raised to 100, never lowered, so a value above 100 carries into the next
        // level.
        if(FPSPlayer.curr_health<100.0f)
        {
            FPSPlayer.curr_health = 100.0f;
        }
        

        // Only finishing the highest unlocked level advances the saved "level". Example: with 5
        // saved, finishing level 5 saves 6, while finishing level 3 moves play to level 4 and
        // leaves 5 saved. A missing key reads as 0, so on a first run any level counts as new
        // progress.
        if(managerSelection.level >= PlayerPrefs.GetInt("level"))
        {
            managerSelection.level++;

            PlayerPrefs.SetInt("level", managerSelection.level);
            PlayerPrefs.Save();

        }else
        {
            managerSelection.level++;
        }
        CharacterDamage.death_counter = 0;
        TacticalAI.HealthScript.death_counter = 0;
        // There is no "== 1" block, because a level that started at 1 or more is at least 2 after
        // the increment. Example: finishing level 8 gives 9; the ">= 8" tier sets 9 enemies and 6
        // minutes, then the final "== 9" check changes the timer to 5.
        if (managerSelection.level >= 2)
        {
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 3;
            DisplayTimer.another_timing = DisplayTimer.minutes = 2.0f;
        }
        if (managerSelection.level >= 3)
        {
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 4;
            DisplayTimer.another_timing = DisplayTimer.minutes = 3.0f;
        }
        if (managerSelection.level >= 4)
        {
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 5;
            DisplayTimer.another_timing = DisplayTimer.minutes = 4.0f;
        }
        if (managerSelection.level >= 5)
        {
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 6;
            DisplayTimer.another_timing = DisplayTimer.minutes = 5.0f;
        }
        if (managerSelection.level >= 6)
        {
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 7;
            DisplayTimer.another_timing = DisplayTimer.minutes = 5.0f;
        }
        if (managerSelection.level >= 7)
        {
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 8;
            DisplayTimer.another_timing = DisplayTimer.minutes = 5.0f;
        }
        if (managerSelection.level >= 8)
        {
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 9;
            DisplayTimer.another_timing = DisplayTimer.minutes = 6.0f;
        }
        

 
        if (managerSelection.level >= 10)
        {
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 10;
            DisplayTimer.another_timing = DisplayTimer.minutes = 8.0f;
        }
        if (managerSelection.level >= 11)
        {
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 11;
            DisplayTimer.another_timing = DisplayTimer.minutes = 8.0f;
        }
        if (managerSelection.level >= 12)
        {
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 11;
            DisplayTimer.another_timing = DisplayTimer.minutes = 7.0f;
        }
        if (managerSelection.level >= 13)
        {
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 12;
            DisplayTimer.another_timing = DisplayTimer.minutes = 3.0f;
        }
        if (managerSelection.level >= 14)
        {
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 13;
            DisplayTimer.another_timing = DisplayTimer.minutes = 2.0f;
        }
        if (managerSelection.level >= 15)
        {
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 15;
            DisplayTimer.another_timing = DisplayTimer.minutes = 4.0f;
        }
        if (managerSelection.level == 9)
        {
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 9;
            DisplayTimer.another_timing = DisplayTimer.minutes = 5.0f;
        }
        // The next level begins in place: time runs again, the cleared dialog closes, and the
        // brief is shown with its "desc" animation trigger.
        Time.timeScale = 1.0f;
        Dialog_Cleared.SetActive(false);
        desc_text.SetActive(true);
        desc_text.GetComponent<Animator>().SetTrigger("desc");
        // The text reads total_enemies after the table has run, so it shows the final overridden
        // target.
        des_text.text = "Kill " + InsantiateAiS.total_enemies + " Enemy";
        // calltoext hides the brief after seven seconds of scaled time, so a pause during that
        // window makes the brief stay up longer.
        Invoke("calltoext", 7f);

    }

    /// <summary>
    /// Advances zombie mode, following the same pattern as Next_LevelMode but tracking unlocked
    /// progress under the "level4" key. Among kill counters it resets only
    /// CharacterDamage.death_counter, the one Update uses for zombie kills. Example: finishing
    /// level 11 moves to 12, which ends with 11 zombies and 7 minutes.
    /// </summary>
    public void Next_Zombies()
    {
        
        if(FPSPlayer.curr_health<100.0f)
        {
            FPSPlayer.curr_health = 100.0f;
        }

        // The saved "level4" advances only when the level just finished is at or beyond the stored
        // value, so replaying an earlier zombie level never moves the saved progress backward or
        // forward.
        if(ZombieMap1.level >= PlayerPrefs.GetInt("level4") ){
            ZombieMap1.level++;
            PlayerPrefs.SetInt("level4", ZombieMap1.level);
            PlayerPrefs.Save();

        }else
        {
            ZombieMap1.level++;
        }
        CharacterDamage.death_counter = 0;


        if (ZombieMap1.level >= 2)
        {
            InsantiateAiZombies.total_zombies = InsantiateAiZombies.SpawnCount = 3;
            DisplayTimer.another_timing =  DisplayTimer.minutes = 2.0f;
        }
        if (ZombieMap1.level >= 3)
        {
            InsantiateAiZombies.total_zombies = InsantiateAiZombies.SpawnCount = 4;
            DisplayTimer.another_timing =  DisplayTimer.minutes = 3.0f;
        }
        if (ZombieMap1.level >= 4)
        {
            InsantiateAiZombies.total_zombies = InsantiateAiZombies.SpawnCount = 5;
            DisplayTimer.another_timing =  DisplayTimer.minutes = 4.0f;
        }
        if (ZombieMap1.level >= 5)
        {
            InsantiateAiZombies.total_zombies = InsantiateAiZombies.SpawnCount = 6;
            DisplayTimer.another_timing =  DisplayTimer.minutes = 5.0f;
        }
        if (ZombieMap1.level >= 6)
        {
            InsantiateAiZombies.total_zombies = InsantiateAiZombies.SpawnCount = 7;
            DisplayTimer.another_timing =  DisplayTimer.minutes = 5.0f;
        }
        if (ZombieMap1.level >= 7)
        {
            InsantiateAiZombies.total_zombies = InsantiateAiZombies.SpawnCount = 8;
            DisplayTimer.another_timing =  DisplayTimer.minutes = 5.0f;
        }
        if (ZombieMap1.level >= 8)
        {
            InsantiateAiZombies.total_zombies = InsantiateAiZombies.SpawnCount = 9;
            DisplayTimer.another_timing =  DisplayTimer.minutes = 6.0f;
        }
       


        if (ZombieMap1.level >= 10)
        {
            InsantiateAiZombies.total_zombies = InsantiateAiZombies.SpawnCount = 10;
            DisplayTimer.another_timing =  DisplayTimer.minutes = 8.0f;
        }
        if (ZombieMap1.level >= 11)
        {
            InsantiateAiZombies.total_zombies = InsantiateAiZombies.SpawnCount = 11;
            DisplayTimer.another_timing = DisplayTimer.minutes = 8.0f;
        }
        if (ZombieMap1.level >= 12)
        {
            InsantiateAiZombies.total_zombies = InsantiateAiZombies.SpawnCount = 11;
            DisplayTimer.another_timing = DisplayTimer.minutes = 7.0f;
        }
        if (ZombieMap1.level >= 13)
        {
            InsantiateAiZombies.total_zombies = InsantiateAiZombies.SpawnCount = 12;
            DisplayTimer.another_timing = DisplayTimer.minutes = 3.0f;
        }
        if (ZombieMap1.level >= 14)
        {
            InsantiateAiZombies.total_zombies = InsantiateAiZombies.SpawnCount = 13;
            DisplayTimer.another_timing =  DisplayTimer.minutes = 2.0f;
        }
        if (ZombieMap1.level >= 15)
        {
            InsantiateAiZombies.total_zombies = InsantiateAiZombies.SpawnCount = 15;
            DisplayTimer.another_timing =  DisplayTimer.minutes = 4.0f;
        }
        if (ZombieMap1.level == 9)
        {
            InsantiateAiZombies.total_zombies = InsantiateAiZombies.SpawnCount = 9;
            DisplayTimer.another_timing =  DisplayTimer.minutes = 5.0f;
        }
        Time.timeScale = 1.0f;
        Dialog_Cleared.SetActive(false);
        desc_text.SetActive(true);
        desc_text.GetComponent<Animator>().SetTrigger("desc");
        // This reads SpawnCount, which always equals total_zombies here because both are set in each
        // tier.
        des_text.text = "Kill " + InsantiateAiZombies.SpawnCount + " Zombies";
        Invoke("calltoext", 7f);

    }

    /// <summary>
    /// Advances hostage mode, tracking unlocked progress under the "level2" key. It zeroes the
    /// enemy kill counter, then takes hostages, enemies and timer from the same table as
    /// Restrat_Rescue, minus the level 1 row, which cannot match after the increment.
    /// </summary>
    public void Next_Hosatge()
    {
        
        if(FPSPlayer.curr_health<100.0f)
        {
            FPSPlayer.curr_health = 100.0f;
        }
        // A missing "level2" key reads as 0, so on a first run the new level is saved. After that,
        // the key advances only when the player finishes the highest level saved so far.
        if(HostageSelection.level >= PlayerPrefs.GetInt("level2") ){
            HostageSelection.level++;
            PlayerPrefs.SetInt("level2", HostageSelection.level);
            PlayerPrefs.Save();

        }else{
            HostageSelection.level++;

        }
        NewBombTrigger.bomb_Counter = 0;
        TacticalAI.HealthScript.death_counter = 0;
        if (HostageSelection.level >= 2)
        {
            HostageInsantiate.total_hostages =  HostageInsantiate.SpawnCount = 1;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 3;
            DisplayTimer.another_timing =  DisplayTimer.minutes = 2.0f;
        }
        if (HostageSelection.level >= 3)
        {
            HostageInsantiate.total_hostages =  HostageInsantiate.SpawnCount = 2;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 4;
            DisplayTimer.another_timing = DisplayTimer.minutes = 3.0f;
        }
        if (HostageSelection.level >= 4)
        {
            HostageInsantiate.total_hostages =  HostageInsantiate.SpawnCount = 2;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 5;
            DisplayTimer.another_timing =  DisplayTimer.minutes = 4.0f;
        }
        if (HostageSelection.level >= 5)
        {
            HostageInsantiate.total_hostages =  HostageInsantiate.SpawnCount = 3;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 6;
            DisplayTimer.another_timing =  DisplayTimer.minutes = 5.0f;
        }
        if (HostageSelection.level >= 6)
        {
            HostageInsantiate.total_hostages =  HostageInsantiate.SpawnCount = 3;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 7;
            DisplayTimer.another_timing =  DisplayTimer.minutes = 5.0f;
        }
        if (HostageSelection.level >= 7)
        {
            HostageInsantiate.total_hostages =  HostageInsantiate.SpawnCount = 4;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 8;
            DisplayTimer.another_timing =  DisplayTimer.minutes = 5.0f;
        }
        if (HostageSelection.level >= 8)
        {
            HostageInsantiate.total_hostages =  HostageInsantiate.SpawnCount = 4;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 9;
            DisplayTimer.another_timing =  DisplayTimer.minutes = 6.0f;
        }
      
        if (HostageSelection.level >= 10)
        {
            HostageInsantiate.total_hostages =  HostageInsantiate.SpawnCount = 4;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 10;
            DisplayTimer.another_timing =  DisplayTimer.minutes = 8.0f;
        }
        if (HostageSelection.level >= 11)
        {
            HostageInsantiate.total_hostages =  HostageInsantiate.SpawnCount = 5;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 11;
            DisplayTimer.another_timing =  DisplayTimer.minutes =  8.0f;
        }
        if (HostageSelection.level >= 12)
        {
            HostageInsantiate.total_hostages =  HostageInsantiate.SpawnCount = 4;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 11;
            DisplayTimer.another_timing =  DisplayTimer.minutes =  7.0f;
        }
        if (HostageSelection.level >= 13)
        {
            HostageInsantiate.total_hostages =  HostageInsantiate.SpawnCount = 5;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 12;
            DisplayTimer.another_timing =  DisplayTimer.minutes = 3.0f;
        }
        if (HostageSelection.level >= 14)
        {
            HostageInsantiate.total_hostages =  HostageInsantiate.SpawnCount = 5;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 13;
            DisplayTimer.another_timing =  DisplayTimer.minutes = 2.0f;
        }
        if (HostageSelection.level >= 15)
        {
            HostageInsantiate.total_hostages =  HostageInsantiate.SpawnCount = 12;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 15;
            DisplayTimer.another_timing =  DisplayTimer.minutes = 4.0f;
        }
        if (HostageSelection.level == 9)
        {
            HostageInsantiate.total_hostages =  HostageInsantiate.SpawnCount = 5;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 9;
            DisplayTimer.another_timing =  DisplayTimer.minutes = 5.0f;
        }
        Time.timeScale = 1.0f;
        Dialog_Cleared.SetActive(false);
        desc_text.SetActive(true);
        desc_text.GetComponent<Animator>().SetTrigger("desc");
        // SpawnCount is set together with total_hostages in every tier, so the brief matches the
        // HUD target. Example: level 15 reads "Kill 15 Enemy and take rescue of  12 Hostage",
        // keeping the double space that comes from the literal.
        des_text.text = "Kill " + InsantiateAiS.total_enemies + " Enemy and take rescue of  " + HostageInsantiate.SpawnCount +" Hostage";
        Invoke("calltoext", 7f);



    }
    /// <summary>
    /// Invoked seven seconds after a Next_* call, and hides the mission brief again.
    /// </summary>
    void calltoext()
    {
        desc_text.SetActive(false);
    }
    /// <summary>
    /// Advances bomb mode, tracking unlocked progress under the "level3" key. It clears the defuse
    /// counter and the enemy kill counter, then applies the bomb table before unpausing and showing
    /// the brief.
    /// </summary>
    public void Next_Bomb()
    {
        
        if(FPSPlayer.curr_health<100.0f)
        {
            FPSPlayer.curr_health = 100.0f;
        }

        // Same unlock rule as the other modes: the "level3" key is saved only when the player
        // finishes the highest bomb level unlocked so far.
        if(BombSelection.level >= PlayerPrefs.GetInt("level3") ){
            BombSelection.level++;
            PlayerPrefs.SetInt("level3", BombSelection.level);
            PlayerPrefs.Save();

        }else
        {
            BombSelection.level++;

        }
        NewBombTrigger.bomb_Counter = 0;

        TacticalAI.HealthScript.death_counter = 0;
        if (BombSelection.level >= 2)
        {
            bombsInsantiate.total_bombs =  bombsInsantiate.SpawnCount = 1;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 3;
            DisplayTimer.another_timing = DisplayTimer.minutes = 2.0f;
        }
        if (BombSelection.level >= 3)
        {
            bombsInsantiate.total_bombs =  bombsInsantiate.SpawnCount = 2;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 4;
            DisplayTimer.another_timing =  DisplayTimer.minutes = 3.0f;
        }
        if (BombSelection.level >= 4)
        {
            bombsInsantiate.total_bombs =  bombsInsantiate.SpawnCount = 2;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 5;
            DisplayTimer.another_timing =  DisplayTimer.minutes = 4.0f;
        }
        if (BombSelection.level >= 5)
        {
            bombsInsantiate.total_bombs =  bombsInsantiate.SpawnCount = 3;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 6;
            DisplayTimer.another_timing =  DisplayTimer.minutes = 5.0f;
        }
        if (BombSelection.level >= 6)
        {
            bombsInsantiate.total_bombs =  bombsInsantiate.SpawnCount = 3;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 7;
            DisplayTimer.another_timing = DisplayTimer.minutes = 5.0f;
        }
        if (BombSelection.level >= 7)
        {
            bombsInsantiate.total_bombs =  bombsInsantiate.SpawnCount = 4;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 8;
            DisplayTimer.another_timing =  DisplayTimer.minutes = 5.0f;
        }
        if (BombSelection.level >= 8)
        {
            bombsInsantiate.total_bombs =  bombsInsantiate.SpawnCount = 4;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 9;
            DisplayTimer.another_timing = DisplayTimer.minutes = 6.0f;
        }
       
        if (BombSelection.level >= 10)
        {
            bombsInsantiate.total_bombs =  bombsInsantiate.SpawnCount = 4;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 10;
            DisplayTimer.another_timing =  DisplayTimer.minutes = 8.0f;
        }
        if (BombSelection.level >= 11)
        {
            bombsInsantiate.total_bombs =  bombsInsantiate.SpawnCount = 5;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 11;
            DisplayTimer.another_timing =  DisplayTimer.minutes = 8.0f;
        }
        if (BombSelection.level >= 12)
        {
            bombsInsantiate.total_bombs =  bombsInsantiate.SpawnCount = 4;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 11;
            DisplayTimer.another_timing = DisplayTimer.minutes = 7.0f;
        }
        if (BombSelection.level >= 13)
        {
            bombsInsantiate.total_bombs =  bombsInsantiate.SpawnCount = 5;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 12;
            DisplayTimer.another_timing = DisplayTimer.minutes = 3.0f;
        }
        if (BombSelection.level >= 14)
        {
            bombsInsantiate.total_bombs =  bombsInsantiate.SpawnCount = 5;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 13;
            DisplayTimer.another_timing =  DisplayTimer.minutes = 2.0f;
        }
        if (BombSelection.level >= 15)
        {
            bombsInsantiate.total_bombs =  bombsInsantiate.SpawnCount = 12;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 15;
            DisplayTimer.another_timing = DisplayTimer.minutes = 4.0f;
        }
        if (BombSelection.level == 9)
        {
            bombsInsantiate.total_bombs =  bombsInsantiate.SpawnCount = 5;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 9;
            DisplayTimer.another_timing = DisplayTimer.minutes = 5.0f;
        }

        Dialog_Cleared.SetActive(false);

        Time.timeScale = 1.0f;
        desc_text.SetActive(true);
        desc_text.GetComponent<Animator>().SetTrigger("desc");
        // Example: level 7 produces "Kill 8 Enemy and defuse 4 bombs".
        des_text.text = "Kill " + InsantiateAiS.total_enemies + " Enemy and defuse " + bombsInsantiate.SpawnCount + " bombs";
        Invoke("calltoext", 7f);

    }
    /// <summary>
    /// Loads the scene at build index 1 through the legacy Application.LoadLevel call. Nothing here
    /// changes timeScale, so the new scene starts at whatever scale is current.
    /// </summary>
    public void Menu()
    {
        Application.LoadLevel(1);
    }
    /// <summary>
    /// Awake runs before Start and before this object's first Update. In zombie mode it disables
    /// the soldier spawner and copies the zombie spawn count into total_zombies, so the HUD target
    /// and the clear check match the number to be spawned.
    /// </summary>
    void Awake()
    {

        if (MissionSelect.iszombies)
        {
            INSATIATEAIS.enabled = false;
            InsantiateAiZombies.total_zombies = InsantiateAiZombies.SpawnCount;
		} else
{
            INSATIATEAIS.enabled = true;
        }
    }
    /// <summary>
    /// Runs every frame. It handles the Escape pause, keeps the coin and kill HUD current, shows
    /// the game-over dialog, sets up per-mode UI and spawners, checks each mode's clear condition,
    /// and drives the wave banners.
    /// </summary>
    void Update()
    {
     
        // GetKey stays true on every frame while the key is held, so the pause panel is refilled
        // each frame until release. On Android the back button also reports as Escape. Unlike
        // Pause_button, this path does not notify AdsManager.
        if (Input.GetKey(KeyCode.Escape))
        {

            killed_enemy_p.text = "Killed: " + TacticalAI.HealthScript.death_counter;
            head_shots_p.text = "Head Shots:" + TacticalAI.HealthScript.head_shots_counter;
            body_shots_p.text = "Body Shots:" + TacticalAI.HealthScript.Body_shots_counter;
            overall_timing_p.text = "Timing:" + DisplayTimer.timing + " Minutes";
            Time.timeScale = 0f;
            Pause_dialog.SetActive(true);
        }
        // Coins are read from PlayerPrefs every frame, so any change stored elsewhere appears
        // without an explicit refresh.
        coinz.text = "" + PlayerPrefs.GetInt("coins");
        // Zombie mode counts kills on CharacterDamage, while every other mode uses
        // TacticalAI.HealthScript. This HUD line and the clear checks below have to use the same
        // counter.
        if (MissionSelect.iszombies)
        {
            death_text.text = CharacterDamage.death_counter + "/" + InsantiateAiZombies.total_zombies;
        }

        else
        {
            

            death_text.text = TacticalAI.HealthScript.death_counter + "/" + InsantiateAiS.total_enemies;

        }
        // isGameOver is set outside this class. While it stays true the dialog and stats are
        // refreshed each frame, but the isFailAdShown flag lets the ad trigger fire only once per scene.
        if (DisplayTimer.isGameOver)
        {
			if(!isFailAdShown)
			{
				AdsManager.Instance.LevelFailleddd ();
				isFailAdShown = true;
			}
            killed_enemy.text = "Killed: " + TacticalAI.HealthScript.death_counter;
            head_shots.text = "Head Shots:" + TacticalAI.HealthScript.head_shots_counter;
            body_shots.text = "Body Shots:" + TacticalAI.HealthScript.Body_shots_counter;
            overall_timing.text = "Timing:" + DisplayTimer.timing + " Minutes";
            // Time stays frozen on every frame while isGameOver is true, so only a Restrat_* call,
            // which clears the flag and sets timeScale back to 1, lets play continue.
            Time.timeScale = 0f;
            Dialog_Over.SetActive(true);
            // Each of these blocks sets all four restart buttons, so if more than one mode flag
            // were set, the later block would decide which button stays visible.
            if (MissionSelect.isbombsDisposal)
            {
                restart_bomb.SetActive(true);
                restart_hostage.SetActive(false);
                restart_levelMode.SetActive(false);
                restart_ZombiesMode.SetActive(false);
            }
            if (MissionSelect.isHostage)
            {
                restart_bomb.SetActive(false);
                restart_hostage.SetActive(true);
                restart_levelMode.SetActive(false);
                restart_ZombiesMode.SetActive(false);
            }
            if (MissionSelect.isLevelMode)
            {
                restart_bomb.SetActive(false);
                restart_hostage.SetActive(false);
                restart_levelMode.SetActive(true);
                restart_ZombiesMode.SetActive(false);
            }
            if (MissionSelect.iszombies)
            {
                restart_bomb.SetActive(false);
                restart_hostage.SetActive(false);
                restart_levelMode.SetActive(false);
                restart_ZombiesMode.SetActive(true);
            }
        }

        // Each mode block runs every frame, including after game over. It sets the HUD, the Next
        // button and the enabled spawners, then tests the clear condition with "==", so the
        // cleared dialog appears only while the counters exactly equal the targets.
        if (MissionSelect.isbombsDisposal)
        {
            Host_bomb_bk.SetActive(true);
            insazombies.enabled = false;
            Level_no.text = "LEVEL L" + BombSelection.level;
            Next_hostage.SetActive(false);
            Next_bomb.SetActive(true);
            Next_levelMode.SetActive(false);
            Next_ZombiesMode.SetActive(false);
            bumbs_counter.text = "" + NewBombTrigger.bomb_Counter + "/" + bombsInsantiate.total_bombs;
            both_image_bomb_hostage.GetComponent<Image>().sprite = bomb_image;
            bombsinstiate.enabled = true;
            hosatgaeins.enabled = false;
            // Example: at bomb level 4 the targets are 5 enemies and 2 bombs, so the dialog opens
            // on the first frame in which death_counter is 5 and bomb_Counter is 2.
            if (InsantiateAiS.total_enemies == TacticalAI.HealthScript.death_counter && bombsInsantiate.total_bombs == NewBombTrigger.bomb_Counter)
            {
                killed_enemy2.text = "Killed: " + TacticalAI.HealthScript.death_counter;
                head_shots2.text = "Head Shots:" + TacticalAI.HealthScript.head_shots_counter;
                body_shots2.text = "Body Shots:" + TacticalAI.HealthScript.Body_shots_counter;

                overall_timing2.text = "Timing:" + DisplayTimer.timing + " Minutes";
                Dialog_Cleared.SetActive(true);

                // Zeroing bomb_Counter makes the condition false from the next frame on. The
                // dialog stays active and time stays frozen, but its stats are written only once.
                NewBombTrigger.bomb_Counter = 0;
                Time.timeScale = 0f;
                // isClearedAdShown makes the completion ad fire only once per scene, even though this
                // check runs every frame.
                if (!isClearedAdShown)
                {
                    AdsManager.Instance.LevelCompleteee();
                    isClearedAdShown = true;
                }
            }
        }

        // Hostage mode swaps in the hostage sprite and spawner and shows "rescued/total" in the
        // shared counter label.
        if (MissionSelect.isHostage)
        {
            Host_bomb_bk.SetActive(true);
            Level_no.text = "LEVEL L" + HostageSelection.level;
            Next_hostage.SetActive(true);
            Next_bomb.SetActive(false);
            Next_levelMode.SetActive(false);
            Next_ZombiesMode.SetActive(false);
            insazombies.enabled = false;
            bumbs_counter.text = "" + NewRescueHostage.hostage_counter + "/" + HostageInsantiate.total_hostages;
            both_image_bomb_hostage.GetComponent<Image>().sprite = hostage_image;
            hosatgaeins.enabled = true;
            bombsinstiate.enabled = false;
            // Example: at hostage level 3 the dialog needs 4 enemy kills and 2 rescued hostages at
            // the same time.
            if (InsantiateAiS.total_enemies == TacticalAI.HealthScript.death_counter && HostageInsantiate.total_hostages == NewRescueHostage.hostage_counter)
            {
                killed_enemy2.text = "Killed: " + TacticalAI.HealthScript.death_counter;
                head_shots2.text = "Head Shots:" + TacticalAI.HealthScript.head_shots_counter;
                body_shots2.text = "Body Shots:" + TacticalAI.HealthScript.Body_shots_counter;

                overall_timing2.text = "Timing:" + DisplayTimer.timing + " Minutes";
                Dialog_Cleared.SetActive(true);

                // Zeroing the rescue counter makes the check fail on later frames, so the stats
                // are written into the dialog only once.
                NewRescueHostage.hostage_counter = 0;
                Time.timeScale = 0f;
                if (!isClearedAdShown)
                {
                    AdsManager.Instance.LevelCompleteee();
                    isClearedAdShown = true;
                }
              
            }
        }
        // Level mode hides the objective icon and counter and disables all three objective
        // spawners, so the only clear condition is the enemy kill count.
        if (MissionSelect.isLevelMode)
        {
            Host_bomb_bk.SetActive(false);
            Level_no.text = "LEVEL L" + managerSelection.level;
            Next_hostage.SetActive(false);
            Next_bomb.SetActive(false);
            Next_levelMode.SetActive(true);
            Next_ZombiesMode.SetActive(false);
            bumbs_counter.text = "";
            both_image_bomb_hostage.GetComponent<Image>().enabled = false;
            hosatgaeins.enabled = false;
            bombsinstiate.enabled = false;
            insazombies.enabled = false;
            // Nothing here resets the kill counter, so while it equals the target, this block
            // rewrites the dialog each frame until Next_LevelMode or a restart changes the
            // counter.
            if (InsantiateAiS.total_enemies == TacticalAI.HealthScript.death_counter)
            {
                killed_enemy2.text = "Killed: " + TacticalAI.HealthScript.death_counter;
                head_shots2.text = "Head Shots:" + TacticalAI.HealthScript.head_shots_counter;
                body_shots2.text = "Body Shots:" + TacticalAI.HealthScript.Body_shots_counter;

                overall_timing2.text = "Timing:" + DisplayTimer.timing + " Minutes";
                Dialog_Cleared.SetActive(true);
                Time.timeScale = 0f;
                if (!isClearedAdShown)
                {
                    AdsManager.Instance.LevelCompleteee();
                    isClearedAdShown = true;
                }
            }
        }
        // Zombie mode enables the zombie spawner and uses CharacterDamage.death_counter as its
        // kill count.
        if (MissionSelect.iszombies)
        {
            Host_bomb_bk.SetActive(false);
            insazombies.enabled = true;
            Level_no.text = "LEVEL L" + ZombieMap1.level;
            Next_hostage.SetActive(false);
            Next_bomb.SetActive(false);
            Next_levelMode.SetActive(false);
            Next_ZombiesMode.SetActive(true);
            bumbs_counter.text = "";
            both_image_bomb_hostage.GetComponent<Image>().enabled = false;
            hosatgaeins.enabled = false;
            bombsinstiate.enabled = false;
            // The kill line uses the zombie counter, but the head-shot and body-shot lines still
            // read the HealthScript counters.
            if (InsantiateAiZombies.total_zombies == CharacterDamage.death_counter)
            {
                killed_enemy2.text = "Killed: " + CharacterDamage.death_counter;
                head_shots2.text = "Head Shots:" + TacticalAI.HealthScript.head_shots_counter;
                body_shots2.text = "Body Shots:" + TacticalAI.HealthScript.Body_shots_counter;

                overall_timing2.text = "Timing:" + DisplayTimer.timing + " Minutes";
                Dialog_Cleared.SetActive(true);
                Time.timeScale = 0f;
                if (!isClearedAdShown)
                {
                    AdsManager.Instance.LevelCompleteee();
                    isClearedAdShown = true;
                }
            }
        }

        // The banner shows when both kill counters are 0 while isWaveOneShown is false. The flag keeps
        // it from firing again until the wave 2 check clears it.
        if (CharacterDamage.death_counter == 0 && isWaveOneShown == false && TacticalAI.HealthScript.death_counter == 0 && isWaveOneShown == false)
        {
            wave_text.gameObject.SetActive(true);
            wave_text.text = "WAVE 1";
            wave_text.gameObject.GetComponent<Animator>().SetTrigger("waves");
            isWaveOneShown = true;
        }
        // On each frame the banner is active, another TextFlae call is queued twelve scaled
        // seconds ahead. The first of these to run hides the banner about twelve seconds after it
        // appeared.
        if (wave_text.gameObject.activeSelf)
        {
            Invoke("TextFlae", 12);
        }
        // The wave 2 banner fires when either counter reaches exactly 4. Setting isWaveOneShown back
        // to false lets the wave 1 check fire again if both counters are later reset to 0.
        if (CharacterDamage.death_counter == 4 && isWaveOneShown == true || TacticalAI.HealthScript.death_counter == 4 && isWaveOneShown == true)
        {
            wave_text.gameObject.SetActive(true);
            wave_text.gameObject.GetComponent<Animator>().SetTrigger("waves");
            wave_text.text = "WAVE 2";
            isWaveOneShown = false;
        }
    }
    /// <summary>
    /// Target of the Invoke calls in Update. It hides the wave banner's GameObject, so the next
    /// SetActive(true) shows the banner again and fires its "waves" trigger.
    /// </summary>
    void TextFlae()
    {
        wave_text.gameObject.SetActive(false);
    }
}
