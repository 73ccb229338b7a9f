/*
 * Runs the in-match flow of a building mission in one of four modes (level, zombie, hostage and
 * bomb), chosen by static flags on MissionSelectBuilding. Update polls shared static kill, rescue
 * and defuse counters on every frame. It refreshes the HUD, and when the game ends or the mode's
 * targets are met it freezes time and opens the game-over or cleared dialog, showing the Restart
 * or Next button that fits the mode. Those buttons call the Restrat_* and Next_* methods. They
 * reset the counters, set spawn counts and minute limits from cumulative level tables, and
 * unfreeze time without reloading the scene. Awake and Start pick the spawner and joystick layout
 * before play.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class InGameBuilding : MonoBehaviour
{
    /// <summary>
    /// Panel turned on by Next_Hosatge and Next_Bomb and turned off by Next_LevelMode and
    /// Next_Zombies. Nothing else in this class changes it.
    /// </summary>
    public GameObject Host_bomb_bk;
    /// <summary>
    /// Objective banner object. Each Next_* method activates it and fires its "desc" animator
    /// trigger, and calltoext hides it seven seconds later.
    /// </summary>
    public GameObject desc_text;
    /// <summary>
    /// Text of that banner, rebuilt by each Next_* method from the counts its level table has just
    /// set.
    /// </summary>
    public Text des_text;
    /// <summary>
    /// Switches the wave banner between stages. While false, WAVE 1 can show once both kill
    /// counters are zero. While true, WAVE 2 can show once either counter reaches 4. See the end of
    /// Update.
    /// </summary>
    bool isWaveOneShown;
    public Text wave_text;
    /// <summary>
    /// The four Next buttons start hidden in Start. Update then activates the one for the mode flag
    /// that is set and hides the rest, on every frame.
    /// </summary>
    public GameObject Next_hostage;
    public GameObject Next_bomb;
    public GameObject Next_levelMode;
    public GameObject Next_ZombiesMode;

    /// <summary>
    /// Restart buttons, touched only while DisplayTimer.isGameOver holds. Update turns on the one
    /// for the active mode and the others off.
    /// </summary>
    public GameObject restart_hostage;
    public GameObject restart_bomb;
    public GameObject restart_levelMode;
    public GameObject restart_ZombiesMode;

    /// <summary>
    /// Spawner components. Update enables the ones the current mode needs and disables the others
    /// on every frame, while INSATIATEAIS is switched only once, in Awake.
    /// </summary>
    public bombsInsantiate bombsinstiate;
    public HostageInsantiate hosatgaeins;
    public InsantiateAiZombies insazombies;
    public InsantiateAiS INSATIATEAIS;
    /// <summary>
    /// Shows found/total for bombs or hostages, and is blanked in level and zombie modes.
    /// </summary>
    public Text bumbs_counter;
    public Sprite bomb_image;
    public Sprite hostage_image;
    /// <summary>
    /// Icon beside that counter. Update sets its sprite to bomb_image or hostage_image, and
    /// disables its Image component in level and zombie modes.
    /// </summary>
    public GameObject both_image_bomb_hostage;
    public GameObject Pause_dialog;
    /// <summary>
    /// Left for delayMap to enable one game second after Start.
    /// </summary>
    public MapCanvasController map_controller;

    public static int gold;

    /// <summary>
    /// Opened by Update on game over and closed by the Restrat_* methods.
    /// </summary>
    public GameObject Dialog_Over;
    /// <summary>
    /// Opened by Update or DelayGameCleare when a level is cleared, and closed by the Next_*
    /// methods.
    /// </summary>
    public GameObject Dialog_Cleared;

    /// <summary>
    /// Shows kills/target: CharacterDamage kills against total_zombies in zombie mode,
    /// TacticalAI.HealthScript kills against total_enemies otherwise.
    /// </summary>
    public Text death_text;
    /// <summary>
    /// Refreshed each frame from the "coins" PlayerPrefs entry.
    /// </summary>
    public Text coinz;
    public Text Level_no;
    /// <summary>
    /// Copied into PlayerPrefs under "scores" once, in Start.
    /// </summary>
    public int scores;

    /// <summary>
    /// Latches that keep Update from repeating the failure ad call on later frames while the
    /// game-over state persists.
    /// </summary>
    bool isFailAdShown;
    bool isClearedAdShown;

    /// <summary>
    /// Stat labels on the pause dialog, filled by Pause_button and by the Escape branch of Update.
    /// </summary>
    public Text killed_enemy_p;
    public Text head_shots_p;
    public Text body_shots_p;
    public Text overall_timing_p;

    /// <summary>
    /// Stat labels on the game-over dialog, rewritten on every frame while DisplayTimer.isGameOver
    /// holds.
    /// </summary>
    public Text killed_enemy;
    public Text head_shots;
    public Text body_shots;
    public Text overall_timing;

    /// <summary>
    /// Stat labels on the cleared dialog, filled when Update detects a clear or when
    /// DelayGameCleare finishes waiting.
    /// </summary>
    public Text killed_enemy2;
    public Text head_shots2;
    public Text body_shots2;
    public Text overall_timing2;


    /// <summary>
    /// Layout switch read by Joy_Settings. On selects the static joystick and static look pad, off
    /// selects the dynamic pair.
    /// </summary>
    public Toggle togglebtn;
    public GameObject joy_static;
    public GameObject joy_dynamic;
    public GameObject lookPad_static;
    public GameObject lookPad_Dynamic;
    public Text joystick_check_label;

    /// <summary>
    /// Applies and stores the layout chosen on togglebtn. It writes "YES" under "joyS" for static
    /// and "NO" for dynamic, and saves at once so Start in a later session restores the same
    /// choice. Each branch enables one joystick and one look pad and disables the other pair, so
    /// exactly one of each is active.
    /// </summary>
    public void Joy_Settings()
    {
        if (togglebtn.isOn)
        {
            joystick_check_label.text = "Static Joy_Stick";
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
    /// Puts the scene into a clean state. It restores the saved joystick layout, hides every Next
    /// button and the pause, over and cleared dialogs, clears the wave flag and both ad latches,
    /// zeroes both kill counters, and schedules delayMap.
    /// </summary>
    void Start()
    {
        isWaveOneShown = false;

        // Any stored value other than "YES", including a key that was never saved, leads to the
        // dynamic layout.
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
        // Hidden here so that only the button Update chooses for the mode becomes visible.
        Next_hostage.SetActive(false);
        Next_bomb.SetActive(false);
        Next_levelMode.SetActive(false);
        Next_ZombiesMode.SetActive(false);
        Pause_dialog.SetActive(false);
        isClearedAdShown = false;
        isFailAdShown = false;
        // These counters are static, so they keep their values from an earlier scene unless they
        // are zeroed here.
        CharacterDamage.death_counter = 0;
        TacticalAI.HealthScript.death_counter = 0;
        PlayerPrefs.SetInt("scores", scores);
        Dialog_Over.SetActive(false);
        Dialog_Cleared.SetActive(false);

        // Invoke runs on scaled time, so the map controller turns on one game second after Start,
        // and later still if time is frozen first.
        Invoke("delayMap", 1.0f);
    }

    /// <summary>
    /// Restarts level mode in place after a game over. It clears the game-over flag, heals to 100,
    /// zeroes both kill counters, reloads the level's enemy count and minute limit from the table,
    /// unfreezes time and closes the game-over dialog.
    /// </summary>
    public void Restrat_levelMode()
    {
        // isGameOver has to be cleared here. Otherwise, on the next frame, Update finds it still
        // true, freezes time again and reopens Dialog_Over.
        DisplayTimer.isGameOver = false;
        FPSPlayer.curr_health = 100;
        CharacterDamage.death_counter = 0;
        TacticalAI.HealthScript.death_counter = 0;
        // The blocks run in rising order and each one overwrites the last. A level gets the values
        // of the highest threshold it meets: level 6 ends with 7 enemies and 5 minutes, while
        // level 1 has its own block with 2 enemies and 2 minutes.
        if (LevelModeBuilding.level == 1)
        {
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 2;
            DisplayTimer.another_timing = DisplayTimer.minutes = 2;
        }
        if (LevelModeBuilding.level >= 2)
        {
            // The chained assignment gives the kill target and the spawn count the same value, so
            // the clear check (kills == total_enemies) lines up with the number spawned.
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 3;
            DisplayTimer.another_timing = DisplayTimer.minutes = 2;
        }
        if (LevelModeBuilding.level >= 3)
        { InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 4;
            DisplayTimer.another_timing = DisplayTimer.minutes = 3; }
        if (LevelModeBuilding.level >= 4)
        { InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 5;
            DisplayTimer.another_timing = DisplayTimer.minutes = 4; }
        if (LevelModeBuilding.level >= 5)
        { InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 6;
            DisplayTimer.another_timing = DisplayTimer.minutes = 5; }
        if (LevelModeBuilding.level >= 6)
        { InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 7;
            DisplayTimer.another_timing = DisplayTimer.minutes = 5; }
        if (LevelModeBuilding.level >= 7)
        { InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 8;
            DisplayTimer.another_timing = DisplayTimer.minutes = 5; }
        if (LevelModeBuilding.level >= 8)
        { InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 9;
            DisplayTimer.another_timing = DisplayTimer.minutes = 6; }
        if (LevelModeBuilding.level >= 10)
        { InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 10;
            DisplayTimer.another_timing = DisplayTimer.minutes = 8; }
        if (LevelModeBuilding.level >= 11)
        { InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 11;
            DisplayTimer.another_timing = DisplayTimer.minutes = 8; }
        // From level 12 onward the minute limit falls while the enemy count rises: level 12 gets 7
        // minutes, 13 gets 3 and 14 gets 2.
        if (LevelModeBuilding.level >= 12)
        { InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 11;
            DisplayTimer.another_timing = DisplayTimer.minutes = 7; }
        if (LevelModeBuilding.level >= 13)
        { InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 12;
            DisplayTimer.another_timing = DisplayTimer.minutes = 3; }
        if (LevelModeBuilding.level >= 14)
        { InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 13;
            DisplayTimer.another_timing = DisplayTimer.minutes = 2; }
        // Any level of 15 or more passes every block and ends with 15 enemies and 4 minutes. A
        // level of 0 or less matches no block, so the counts and limit left from before stay in
        // place.
        if (LevelModeBuilding.level >= 15)
        { InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 15;
            DisplayTimer.another_timing = DisplayTimer.minutes = 4; }

        // This block runs after the 10–15 blocks, so level 9 ends with 9 enemies and a 5 minute
        // limit. For example, level 12 keeps the 11-enemy, 7-minute block.
        if (LevelModeBuilding.level == 9)
        {
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 9;
            DisplayTimer.another_timing = DisplayTimer.minutes = 5;
        }
        // Update froze time when the game ended. Scale 1 lets the timer, physics and Invoke calls
        // run again.
        Time.timeScale = 1;
        Dialog_Over.SetActive(false);
    }


    /// <summary>
    /// Zombie restart. Only the CharacterDamage kill counter is cleared, because the zombie clear
    /// check in Update compares it with total_zombies. The zombie spawner's total and spawn count
    /// come from the same threshold table as level mode.
    /// </summary>
    public void Restrat_Zombie()
    {
        DisplayTimer.isGameOver = false;
        FPSPlayer.curr_health = 100;
        CharacterDamage.death_counter = 0;
        if (ZombieSelectionBuilding.level == 1)
        {
            InsantiateAiZombies.total_zombies = InsantiateAiZombies.SpawnCount = 2;
            DisplayTimer.another_timing = DisplayTimer.minutes = 2;
        }
        // Worked case: zombie level 14 passes blocks 2 to 14, and the last one leaves 13 zombies
        // and a 2 minute limit.
        if (ZombieSelectionBuilding.level >= 2)
        {
            InsantiateAiZombies.total_zombies = InsantiateAiZombies.SpawnCount = 3;
            DisplayTimer.another_timing = DisplayTimer.minutes = 2;
        }
        if (ZombieSelectionBuilding.level >= 3)
        { InsantiateAiZombies.total_zombies = InsantiateAiZombies.SpawnCount = 4;
            DisplayTimer.another_timing = DisplayTimer.minutes = 3; }
        if (ZombieSelectionBuilding.level >= 4)
        { InsantiateAiZombies.total_zombies = InsantiateAiZombies.SpawnCount = 5;
            DisplayTimer.another_timing = DisplayTimer.minutes = 4; }
        if (ZombieSelectionBuilding.level >= 5)
        { InsantiateAiZombies.total_zombies = InsantiateAiZombies.SpawnCount = 6;
            DisplayTimer.another_timing = DisplayTimer.minutes = 5; }
        if (ZombieSelectionBuilding.level >= 6)
        { InsantiateAiZombies.total_zombies = InsantiateAiZombies.SpawnCount = 7;
            DisplayTimer.another_timing = DisplayTimer.minutes = 5; }
        if (ZombieSelectionBuilding.level >= 7)
        { InsantiateAiZombies.total_zombies = InsantiateAiZombies.SpawnCount = 8;
            DisplayTimer.another_timing = DisplayTimer.minutes = 5; }
        if (ZombieSelectionBuilding.level >= 8)
        { InsantiateAiZombies.total_zombies = InsantiateAiZombies.SpawnCount = 9;
            DisplayTimer.another_timing = DisplayTimer.minutes = 6; }
        if (ZombieSelectionBuilding.level >= 10)
        { InsantiateAiZombies.total_zombies = InsantiateAiZombies.SpawnCount = 10;
            DisplayTimer.another_timing = DisplayTimer.minutes = 8; }
        if (ZombieSelectionBuilding.level >= 11)
        { InsantiateAiZombies.total_zombies = InsantiateAiZombies.SpawnCount = 11;
            DisplayTimer.another_timing = DisplayTimer.minutes = 8; }
        if (ZombieSelectionBuilding.level >= 12)
        { InsantiateAiZombies.total_zombies = InsantiateAiZombies.SpawnCount = 11;
            DisplayTimer.another_timing = DisplayTimer.minutes = 7; }
        if (ZombieSelectionBuilding.level >= 13)
        { InsantiateAiZombies.total_zombies = InsantiateAiZombies.SpawnCount = 12;
            DisplayTimer.another_timing = DisplayTimer.minutes = 3; }
        if (ZombieSelectionBuilding.level >= 14)
        { InsantiateAiZombies.total_zombies = InsantiateAiZombies.SpawnCount = 13;
            DisplayTimer.another_timing = DisplayTimer.minutes = 2; }
        if (ZombieSelectionBuilding.level >= 15)
        { InsantiateAiZombies.total_zombies = InsantiateAiZombies.SpawnCount = 15;
            DisplayTimer.another_timing = DisplayTimer.minutes = 4; }

        // As in the other tables, this runs last, so zombie level 9 gets 9 spawns
        // and 5 minutes.
        if (ZombieSelectionBuilding.level == 9)
        {
            InsantiateAiZombies.total_zombies = InsantiateAiZombies.SpawnCount = 9;
            DisplayTimer.another_timing = DisplayTimer.minutes = 5;
        }
        // Restores normal time, which Update set to zero when the game ended, then closes the
        // game-over dialog.
        Time.timeScale = 1;
        Dialog_Over.SetActive(false);
    }


    /// <summary>
    /// Hostage restart. It clears the hostage counter and enemy kills, then sets both the hostage
    /// count and the enemy count from the level.
    /// </summary>
    public void Restrat_Rescue()
    {
        // As in the other restarts, clearing isGameOver first keeps Update from reopening the
        // game-over dialog on the next frame.
        DisplayTimer.isGameOver = false;
        FPSPlayer.curr_health = 100;
        NewRescueHostage.hostage_counter = 0;
        TacticalAI.HealthScript.death_counter = 0;
        if (HostageSelectionBuilding.level == 1)
        {
            HostageInsantiate.total_hostages = HostageInsantiate.SpawnCount = 1;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 2;
            DisplayTimer.another_timing = DisplayTimer.minutes = 2;
        }
        if (HostageSelectionBuilding.level >= 2)
        {
            HostageInsantiate.total_hostages = HostageInsantiate.SpawnCount = 1;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 3;
            DisplayTimer.another_timing = DisplayTimer.minutes = 2;
        }
        if (HostageSelectionBuilding.level >= 3)
        { HostageInsantiate.total_hostages = HostageInsantiate.SpawnCount = 2;
           InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 4;
            DisplayTimer.another_timing = DisplayTimer.minutes = 3; }
        if (HostageSelectionBuilding.level >= 4)
        { HostageInsantiate.total_hostages = HostageInsantiate.SpawnCount = 2;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 5;
            DisplayTimer.another_timing = DisplayTimer.minutes = 4; }
        if (HostageSelectionBuilding.level >= 5)
        {  HostageInsantiate.total_hostages = HostageInsantiate.SpawnCount = 3;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 6;
            DisplayTimer.another_timing = DisplayTimer.minutes = 5; }
        if (HostageSelectionBuilding.level >= 6)
        {  HostageInsantiate.total_hostages = HostageInsantiate.SpawnCount = 3;
           InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 7;
            DisplayTimer.another_timing = DisplayTimer.minutes = 5; }
        if (HostageSelectionBuilding.level >= 7)
        { HostageInsantiate.total_hostages = HostageInsantiate.SpawnCount = 4;
          InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 8;
            DisplayTimer.another_timing = DisplayTimer.minutes = 5;}
        if (HostageSelectionBuilding.level >= 8)
        {  HostageInsantiate.total_hostages = HostageInsantiate.SpawnCount = 4;
           InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 9;
            DisplayTimer.another_timing = DisplayTimer.minutes = 6; }
        if (HostageSelectionBuilding.level >= 10)
        { HostageInsantiate.total_hostages = HostageInsantiate.SpawnCount = 4;
           InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 10;
            DisplayTimer.another_timing = DisplayTimer.minutes = 8; }
        if (HostageSelectionBuilding.level >= 11)
        {
            HostageInsantiate.total_hostages = HostageInsantiate.SpawnCount = 5;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 11;
            DisplayTimer.another_timing = DisplayTimer.minutes = 8;
        }
        // Worked case: hostage level 12 passes blocks 2 through 12. Block 11 sets 5 hostages,
        // block 12 overwrites that with 4, so the level runs with 4 hostages, 11 enemies and 7
        // minutes.
        if (HostageSelectionBuilding.level >= 12)
        {
            HostageInsantiate.total_hostages = HostageInsantiate.SpawnCount = 4;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 11;
            DisplayTimer.another_timing = DisplayTimer.minutes = 7;
        }
        if (HostageSelectionBuilding.level >= 13)
        {
            HostageInsantiate.total_hostages = HostageInsantiate.SpawnCount = 5;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 12;
            DisplayTimer.another_timing = DisplayTimer.minutes = 3;
        }
        if (HostageSelectionBuilding.level >= 14)
        {
            HostageInsantiate.total_hostages = HostageInsantiate.SpawnCount = 5;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 13;
            DisplayTimer.another_timing = DisplayTimer.minutes = 2;
        }
        if (HostageSelectionBuilding.level >= 15)
        {
            // At 15 the hostage count jumps to 12.
            HostageInsantiate.total_hostages = HostageInsantiate.SpawnCount = 12;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 15;
            DisplayTimer.another_timing = DisplayTimer.minutes = 4;
        }
        // Runs last. Hostage level 9 ends with 5 hostages, 9 enemies and 5 minutes.
        if (HostageSelectionBuilding.level == 9)
        {
            HostageInsantiate.total_hostages = HostageInsantiate.SpawnCount = 5;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 9;
            DisplayTimer.another_timing = DisplayTimer.minutes = 5;
        }
        // Time scale returns to 1 only after all three totals are set, in the same call.
        Time.timeScale = 1;
        Dialog_Over.SetActive(false);
    }

    /// <summary>
    /// Bomb restart. It zeroes the defuse counter and the enemy kill counter, then sets bombs,
    /// enemies and minutes from the table. Here the dialog is closed before time is unfrozen, the
    /// reverse of the other restarts, and both happen in the same call.
    /// </summary>
    public void Restrat_Defuse()
    {
        DisplayTimer.isGameOver = false;
        FPSPlayer.curr_health = 100;
        // Update compares bomb_Counter with total_bombs, so the counter must start from zero for
        // the new attempt.
        NewBombTrigger.bomb_Counter = 0;
        TacticalAI.HealthScript.death_counter = 0;
        if (BombSelectionBuilding.level == 1)
        {
            bombsInsantiate.total_bombs = bombsInsantiate.SpawnCount = 1;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 2;
            DisplayTimer.another_timing = DisplayTimer.minutes = 2;
        }
        if (BombSelectionBuilding.level >= 2)
        {
            bombsInsantiate.total_bombs = bombsInsantiate.SpawnCount = 1;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 3;
            DisplayTimer.another_timing = DisplayTimer.minutes = 2;
        }
        if (BombSelectionBuilding.level >= 3)
        { bombsInsantiate.total_bombs = bombsInsantiate.SpawnCount = 2;
           InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 4;
            DisplayTimer.another_timing = DisplayTimer.minutes = 3; }
        if (BombSelectionBuilding.level >= 4)
        { bombsInsantiate.total_bombs = bombsInsantiate.SpawnCount = 2;
           InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 5;
            DisplayTimer.another_timing = DisplayTimer.minutes = 4; }
        if (BombSelectionBuilding.level >= 5)
        { bombsInsantiate.total_bombs = bombsInsantiate.SpawnCount = 3;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 6;
            DisplayTimer.another_timing = DisplayTimer.minutes = 5;}
        if (BombSelectionBuilding.level >= 6)
        { bombsInsantiate.total_bombs = bombsInsantiate.SpawnCount = 3;
           InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 7;
            DisplayTimer.another_timing = DisplayTimer.minutes = 5; }
        if (BombSelectionBuilding.level >= 7)
        { bombsInsantiate.total_bombs = bombsInsantiate.SpawnCount = 4;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 8;
            DisplayTimer.another_timing = DisplayTimer.minutes = 5; }
        if (BombSelectionBuilding.level >= 8)
        { bombsInsantiate.total_bombs = bombsInsantiate.SpawnCount = 4;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 9;
            DisplayTimer.another_timing = DisplayTimer.minutes = 6; }
        if (BombSelectionBuilding.level >= 10)
        { bombsInsantiate.total_bombs = bombsInsantiate.SpawnCount = 4;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 10;
            DisplayTimer.another_timing = DisplayTimer.minutes = 8; }
        if (BombSelectionBuilding.level >= 11)
        { bombsInsantiate.total_bombs = bombsInsantiate.SpawnCount = 5;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 11;
            DisplayTimer.another_timing = DisplayTimer.minutes = 8; }
        // Worked case: bomb level 11 gets 5 bombs, 11 enemies and 8 minutes, and level 12
        // overwrites that with 4 bombs, 11 enemies and 7 minutes.
        if (BombSelectionBuilding.level >= 12)
        { bombsInsantiate.total_bombs = bombsInsantiate.SpawnCount = 4;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 11;
            DisplayTimer.another_timing = DisplayTimer.minutes = 7; }
        if (BombSelectionBuilding.level >= 13)
        { bombsInsantiate.total_bombs = bombsInsantiate.SpawnCount = 5;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 12;
            DisplayTimer.another_timing = DisplayTimer.minutes = 3; }
        if (BombSelectionBuilding.level >= 14)
        { bombsInsantiate.total_bombs = bombsInsantiate.SpawnCount = 5;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 13;
            DisplayTimer.another_timing = DisplayTimer.minutes = 2; }
        if (BombSelectionBuilding.level >= 15)
        { bombsInsantiate.total_bombs = bombsInsantiate.SpawnCount = 12;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 15;
            DisplayTimer.another_timing = DisplayTimer.minutes = 4; }

        // Runs last. Bomb level 9 ends with 5 bombs, 9 enemies and 5 minutes.
        if (BombSelectionBuilding.level == 9)
        {
            bombsInsantiate.total_bombs = bombsInsantiate.SpawnCount = 5;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 9;
            DisplayTimer.another_timing = DisplayTimer.minutes = 5;
        }

        Dialog_Over.SetActive(false);
        Time.timeScale = 1;
    }

    /// <summary>
    /// Undoes both pause paths (Pause_button and Escape) by restoring normal time and hiding the
    /// pause dialog. The stats on the dialog are left as they were.
    /// </summary>
    public void Resume_Pause()
    {
        Time.timeScale = 1;
        Pause_dialog.SetActive(false);
    }

    /// <summary>
    /// Pause button handler. It calls the ads manager's pause hook, copies kill, head-shot,
    /// body-shot and timer stats into the pause dialog, then freezes time. The Escape branch in
    /// Update does the same without the ad call.
    /// </summary>
    public void Pause_button()
    {
        AdsManager.Instance.LevelPauseddd();
        killed_enemy_p.text = "Killed: " + TacticalAI.HealthScript.death_counter;
        head_shots_p.text = "Head Shots:" + TacticalAI.HealthScript.head_shots_counter;
        body_shots_p.text = "Body Shots:" + TacticalAI.HealthScript.Body_shots_counter;
        overall_timing_p.text = "Timing:" + DisplayTimer.timing + " Minutes";
        // At timeScale 0, Update keeps running each frame, but scaled timers, Invoke calls and
        // WaitForSeconds stop advancing.
        Time.timeScale = 0;
        Pause_dialog.SetActive(true);
    }


    /// <summary>
    /// Scheduled from Start. It enables the map controller after the one second delay.
    /// </summary>
    void delayMap()
    {
        map_controller.enabled = true;
    }
    /// <summary>
    /// Coroutine that, four scaled seconds after it starts, fills the cleared dialog's stats, opens
    /// it, freezes time and zeroes the enemy kill counter. WaitForSeconds counts scaled time, so a
    /// freeze during the wait holds it back.
    /// </summary>
    IEnumerator DelayGameCleare()
    {
        yield return new WaitForSeconds(4.0f);

        killed_enemy2.text = "Killed: " + TacticalAI.HealthScript.death_counter;
        head_shots2.text = "Head Shots:" + TacticalAI.HealthScript.head_shots_counter;
        body_shots2.text = "Body Shots:" + TacticalAI.HealthScript.Body_shots_counter;
        overall_timing2.text = "Timing:" + DisplayTimer.timing + " Minutes";
        Dialog_Cleared.SetActive(true);
        Time.timeScale = 0;
        // Zeroing after the stats are written keeps the shown kill count while making the
        // level-mode clear check in Update stop matching.
        TacticalAI.HealthScript.death_counter = 0;
    }

    /// <summary>
    /// Advances level mode after a clear. It hides the hostage/bomb panel, tops health up to 100,
    /// raises the level and saves it when it reaches the stored unlock. It then zeroes the kill
    /// counters, loads the new counts and limit, unfreezes time, closes the cleared dialog and
    /// shows the objective banner for seven seconds.
    /// </summary>
    public void Next_LevelMode()
    {
        Host_bomb_bk.SetActive(false);
        // Health is only raised, so a value above 100 is kept as it is.
        if (FPSPlayer.curr_health < 100)
        {
            FPSPlayer.curr_health = 100;
        }
        // Saved progress only grows. With "levelBuilding" at 5, clearing level 5 moves to 6 and
        // saves 6, while replaying level 3 moves to 4 and leaves 5 saved. GetInt returns 0 for a
        // missing key, so any level of 0 or more saves on the first clear.
        if (LevelModeBuilding.level >= PlayerPrefs.GetInt("levelBuilding"))
        {
            LevelModeBuilding.level++;
            PlayerPrefs.SetInt("levelBuilding", LevelModeBuilding.level);
            PlayerPrefs.Save();
        }
        else
        {
            LevelModeBuilding.level++;
        }
        // Both counters are zeroed so that on the next frame Update doesn't match the old kills
        // against the new target.
        CharacterDamage.death_counter = 0;
        TacticalAI.HealthScript.death_counter = 0;
        // This table has no level 1 block, since a raise from level 1 or above lands at 2 or more.
        if (LevelModeBuilding.level >= 2)
        {
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 3;
            DisplayTimer.another_timing = DisplayTimer.minutes = 2;
        }
        if (LevelModeBuilding.level >= 3)
        { InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 4;
            DisplayTimer.another_timing = DisplayTimer.minutes = 3; }
        if (LevelModeBuilding.level >= 4)
        { InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 5;
            DisplayTimer.another_timing = DisplayTimer.minutes = 4; }
        if (LevelModeBuilding.level >= 5)
        { InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 6;
            DisplayTimer.another_timing = DisplayTimer.minutes = 5; }
        if (LevelModeBuilding.level >= 6)
        { InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 7;
            DisplayTimer.another_timing = DisplayTimer.minutes = 5; }
        if (LevelModeBuilding.level >= 7)
        { InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 8;
            DisplayTimer.another_timing = DisplayTimer.minutes = 5; }
        if (LevelModeBuilding.level >= 8)
        { InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 9;
            DisplayTimer.another_timing = DisplayTimer.minutes = 6; }
        if (LevelModeBuilding.level >= 10)
        { InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 10;
            DisplayTimer.another_timing = DisplayTimer.minutes = 8; }
        if (LevelModeBuilding.level >= 11)
        { InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 11;
            DisplayTimer.another_timing = DisplayTimer.minutes = 8; }
        if (LevelModeBuilding.level >= 12)
        { InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 11;
            DisplayTimer.another_timing = DisplayTimer.minutes = 7; }
        if (LevelModeBuilding.level >= 13)
        { InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 12;
            DisplayTimer.another_timing = DisplayTimer.minutes = 3; }
        if (LevelModeBuilding.level >= 14)
        { InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 13;
            DisplayTimer.another_timing = DisplayTimer.minutes = 2; }
        if (LevelModeBuilding.level >= 15)
        { InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 15;
            DisplayTimer.another_timing = DisplayTimer.minutes = 4; }

        // Level 9 reaches only the blocks up to 8, which give 9 enemies and 6 minutes. This block
        // lowers the limit to 5 minutes.
        if (LevelModeBuilding.level == 9)
          {
             InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 9;
            DisplayTimer.another_timing = DisplayTimer.minutes = 5;
           }
        Time.timeScale = 1;
        Dialog_Cleared.SetActive(false);
        desc_text.SetActive(true);
        desc_text.GetComponent<Animator>().SetTrigger("desc");
        // The banner text reads total_enemies after the table has run, so it shows the new level's
        // target.
        des_text.text = "Kill " + InsantiateAiS.total_enemies + " Enemy";

        // calltoext hides the banner after seven scaled seconds, which start counting because time
        // was unfrozen above.
        Invoke("calltoext", 7.0f);
    }

    /// <summary>
    /// Zombie-mode advance, stored under the "ZombieBuilding" unlock key. Only the CharacterDamage
    /// counter is zeroed, since that is the counter the zombie clear check reads.
    /// </summary>
    public void Next_Zombies()
    {
        Host_bomb_bk.SetActive(false);
        if (FPSPlayer.curr_health < 100)
        {
            FPSPlayer.curr_health = 100;
        }
        // Same grow-only unlock rule as level mode, with its own key, so each mode keeps separate
        // progress.
        if (ZombieSelectionBuilding.level >= PlayerPrefs.GetInt("ZombieBuilding"))
        {
            ZombieSelectionBuilding.level++;
            PlayerPrefs.SetInt("ZombieBuilding", ZombieSelectionBuilding.level);
            PlayerPrefs.Save();
        }
        else
        {
            ZombieSelectionBuilding.level++;
        }
        CharacterDamage.death_counter = 0;
        if (ZombieSelectionBuilding.level >= 2)
        {
            InsantiateAiZombies.total_zombies = InsantiateAiZombies.SpawnCount = 3;
            DisplayTimer.another_timing = DisplayTimer.minutes = 2;
        }
        if (ZombieSelectionBuilding.level >= 3)
        { InsantiateAiZombies.total_zombies = InsantiateAiZombies.SpawnCount = 4;
            DisplayTimer.another_timing = DisplayTimer.minutes = 3; }
        if (ZombieSelectionBuilding.level >= 4)
        { InsantiateAiZombies.total_zombies = InsantiateAiZombies.SpawnCount = 5;
            DisplayTimer.another_timing = DisplayTimer.minutes = 4; }
        if (ZombieSelectionBuilding.level >= 5)
        { InsantiateAiZombies.total_zombies = InsantiateAiZombies.SpawnCount = 6;
            DisplayTimer.another_timing = DisplayTimer.minutes = 5; }
        if (ZombieSelectionBuilding.level >= 6)
        { InsantiateAiZombies.total_zombies = InsantiateAiZombies.SpawnCount = 7;
            DisplayTimer.another_timing = DisplayTimer.minutes = 5; }
        if (ZombieSelectionBuilding.level >= 7)
        { InsantiateAiZombies.total_zombies = InsantiateAiZombies.SpawnCount = 8;
            DisplayTimer.another_timing = DisplayTimer.minutes = 5; }
        if (ZombieSelectionBuilding.level >= 8)
        { InsantiateAiZombies.total_zombies = InsantiateAiZombies.SpawnCount = 9;
            DisplayTimer.another_timing = DisplayTimer.minutes = 6; }
        if (ZombieSelectionBuilding.level >= 10)
        { InsantiateAiZombies.total_zombies = InsantiateAiZombies.SpawnCount = 10;
            DisplayTimer.another_timing = DisplayTimer.minutes = 8; }
        if (ZombieSelectionBuilding.level >= 11)
        { InsantiateAiZombies.total_zombies = InsantiateAiZombies.SpawnCount = 11;
            DisplayTimer.another_timing = DisplayTimer.minutes = 8; }
        if (ZombieSelectionBuilding.level >= 12)
        { InsantiateAiZombies.total_zombies = InsantiateAiZombies.SpawnCount = 11;
            DisplayTimer.another_timing = DisplayTimer.minutes = 7; }
        if (ZombieSelectionBuilding.level >= 13)
        { InsantiateAiZombies.total_zombies = InsantiateAiZombies.SpawnCount = 12;
            DisplayTimer.another_timing = DisplayTimer.minutes = 3; }
        if (ZombieSelectionBuilding.level >= 14)
        { InsantiateAiZombies.total_zombies = InsantiateAiZombies.SpawnCount = 13;
            DisplayTimer.another_timing = DisplayTimer.minutes = 2; }
        if (ZombieSelectionBuilding.level >= 15)
        { InsantiateAiZombies.total_zombies = InsantiateAiZombies.SpawnCount = 15;
            DisplayTimer.another_timing = DisplayTimer.minutes = 4; }

        // Zombie level 9 reaches the level 8 block (9 zombies, 6 minutes), and this block lowers
        // the limit to 5.
        if (ZombieSelectionBuilding.level == 9)
        {
             InsantiateAiZombies.total_zombies = InsantiateAiZombies.SpawnCount = 9;
            DisplayTimer.another_timing = DisplayTimer.minutes = 5;
        }

        Time.timeScale = 1;
        Dialog_Cleared.SetActive(false);
        desc_text.SetActive(true);
        desc_text.GetComponent<Animator>().SetTrigger("desc");
        // The banner uses SpawnCount, which the table keeps equal to total_zombies.
        des_text.text = "Kill " + InsantiateAiZombies.SpawnCount + " Zombies";

        Invoke("calltoext", 7.0f);
    }

    /// <summary>
    /// Hostage-mode advance. It shows the hostage/bomb panel, raises the level under the
    /// "HostageBuilding" unlock key, and zeroes NewBombTrigger.bomb_Counter and the enemy kills. It
    /// then sets hostages, enemies and minutes and shows a banner naming both targets. The rescue
    /// counter itself is zeroed in Update when the clear is detected.
    /// </summary>
    public void Next_Hosatge()
    {
        Host_bomb_bk.SetActive(true);
        if (FPSPlayer.curr_health < 100)
        {
            FPSPlayer.curr_health = 100;
        }
        // Grow-only unlock, as in Next_LevelMode: replaying an older hostage level raises the
        // current level but leaves the saved value alone.
        if (HostageSelectionBuilding.level >= PlayerPrefs.GetInt("HostageBuilding"))
        {
            HostageSelectionBuilding.level++;
            PlayerPrefs.SetInt("HostageBuilding", HostageSelectionBuilding.level);
            PlayerPrefs.Save();
        }
        else
        {
            HostageSelectionBuilding.level++;
        }
        NewBombTrigger.bomb_Counter = 0;
        TacticalAI.HealthScript.death_counter = 0;
        if (HostageSelectionBuilding.level >= 2)
        {
            HostageInsantiate.total_hostages = HostageInsantiate.SpawnCount = 1;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 3;
            DisplayTimer.another_timing = DisplayTimer.minutes = 2;
        }
        if (HostageSelectionBuilding.level >= 3)
        {
            HostageInsantiate.total_hostages = HostageInsantiate.SpawnCount = 2;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 4;
        DisplayTimer.another_timing = DisplayTimer.minutes = 3; }
        if (HostageSelectionBuilding.level >= 4)
        {
            HostageInsantiate.total_hostages = HostageInsantiate.SpawnCount = 2;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 5;
            DisplayTimer.another_timing = DisplayTimer.minutes = 4; }
        if (HostageSelectionBuilding.level >= 5)
        { HostageInsantiate.total_hostages = HostageInsantiate.SpawnCount = 3;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 6;
            DisplayTimer.another_timing = DisplayTimer.minutes = 5; }
        if (HostageSelectionBuilding.level >= 6)
        { HostageInsantiate.total_hostages = HostageInsantiate.SpawnCount = 3;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 7;
            DisplayTimer.another_timing = DisplayTimer.minutes = 5; }
        if (HostageSelectionBuilding.level >= 7)
        { HostageInsantiate.total_hostages = HostageInsantiate.SpawnCount = 4;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 8;
            DisplayTimer.another_timing = DisplayTimer.minutes = 5; }
        if (HostageSelectionBuilding.level >= 8)
        { HostageInsantiate.total_hostages = HostageInsantiate.SpawnCount = 4;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 9;
            DisplayTimer.another_timing = DisplayTimer.minutes = 6; }
        if (HostageSelectionBuilding.level >= 10)
        { HostageInsantiate.total_hostages = HostageInsantiate.SpawnCount = 4;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 10;
            DisplayTimer.another_timing = DisplayTimer.minutes = 8; }
        if (HostageSelectionBuilding.level >= 11)
        { HostageInsantiate.total_hostages = HostageInsantiate.SpawnCount = 5;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 11;
            DisplayTimer.another_timing = DisplayTimer.minutes = 8; }
        if (HostageSelectionBuilding.level >= 12)
        { HostageInsantiate.total_hostages = HostageInsantiate.SpawnCount = 4;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 11;
            DisplayTimer.another_timing = DisplayTimer.minutes = 7;}
        if (HostageSelectionBuilding.level >= 13)
        { HostageInsantiate.total_hostages = HostageInsantiate.SpawnCount = 5;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 12;
            DisplayTimer.another_timing = DisplayTimer.minutes = 3; }
        if (HostageSelectionBuilding.level >= 14)
        { HostageInsantiate.total_hostages = HostageInsantiate.SpawnCount = 5;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 13;
            DisplayTimer.another_timing = DisplayTimer.minutes = 2; }
        if (HostageSelectionBuilding.level >= 15)
        { HostageInsantiate.total_hostages = HostageInsantiate.SpawnCount = 12;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 15;
            DisplayTimer.another_timing = DisplayTimer.minutes = 4; }


        if (HostageSelectionBuilding.level == 9)
          {
            HostageInsantiate.total_hostages = HostageInsantiate.SpawnCount = 5;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 9;
            DisplayTimer.another_timing = DisplayTimer.minutes = 5;
         }

        Time.timeScale = 1;
        Dialog_Cleared.SetActive(false);
        desc_text.SetActive(true);
        desc_text.GetComponent<Animator>().SetTrigger("desc");
        // Built from the values the table just left. For example, hostage level 4 yields "Kill 5
        // Enemy and take rescue of  2 Hostage".
        des_text.text = "Kill " + InsantiateAiS.total_enemies + " Enemy and take rescue of  " + HostageInsantiate.SpawnCount + " Hostage";

        Invoke("calltoext",7.0f);
    }

    /// <summary>
    /// Hides the objective banner seven seconds after a Next_* call. A second Next_* call inside
    /// that window queues another hide.
    /// </summary>
    void calltoext()
    {
        desc_text.SetActive(false);
    }
    
    /// <summary>
    /// Bomb-mode advance, following the same steps as Next_Hosatge but using the "bombbuilding"
    /// unlock key and bomb totals. The defuse counter is zeroed here as well as in Update when the
    /// clear is detected.
    /// </summary>
    public void Next_Bomb()
    {
        Host_bomb_bk.SetActive(true);
        if (FPSPlayer.curr_health < 100)
        {
            FPSPlayer.curr_health = 100;
        }
        // Grow-only unlock under "bombbuilding". The saved value changes only when the level being
        // left is at or beyond it.
        if (BombSelectionBuilding.level >= PlayerPrefs.GetInt("bombbuilding"))
        {
            BombSelectionBuilding.level++;
            PlayerPrefs.SetInt("bombbuilding", BombSelectionBuilding.level);
            PlayerPrefs.Save();
        }
        else
        {
            BombSelectionBuilding.level++;
        }
        NewBombTrigger.bomb_Counter = 0;
        TacticalAI.HealthScript.death_counter = 0;
        if (BombSelectionBuilding.level >= 2)
        {
            bombsInsantiate.total_bombs = bombsInsantiate.SpawnCount = 1;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 3;
            DisplayTimer.another_timing = DisplayTimer.minutes = 2;
        }
        if (BombSelectionBuilding.level >= 3)
        { bombsInsantiate.total_bombs = bombsInsantiate.SpawnCount = 2;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 4;
            DisplayTimer.another_timing = DisplayTimer.minutes = 3; }
        if (BombSelectionBuilding.level >= 4)
        { bombsInsantiate.total_bombs = bombsInsantiate.SpawnCount = 2;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 5;
            DisplayTimer.another_timing = DisplayTimer.minutes = 4; }
        if (BombSelectionBuilding.level >= 5)
        { bombsInsantiate.total_bombs = bombsInsantiate.SpawnCount = 3;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 6;
            DisplayTimer.another_timing = DisplayTimer.minutes = 5; }
        if (BombSelectionBuilding.level >= 6)
        { bombsInsantiate.total_bombs = bombsInsantiate.SpawnCount = 3;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 7;
            DisplayTimer.another_timing = DisplayTimer.minutes = 5; }
        if (BombSelectionBuilding.level >= 7)
        { bombsInsantiate.total_bombs = bombsInsantiate.SpawnCount = 4;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 8;
            DisplayTimer.another_timing = DisplayTimer.minutes = 5; }
        if (BombSelectionBuilding.level >= 8)
        { bombsInsantiate.total_bombs = bombsInsantiate.SpawnCount = 4;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 9;
            DisplayTimer.another_timing = DisplayTimer.minutes = 6; }
        if (BombSelectionBuilding.level >= 10)
        { bombsInsantiate.total_bombs = bombsInsantiate.SpawnCount = 4;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 10;
            DisplayTimer.another_timing = DisplayTimer.minutes = 8; }
        if (BombSelectionBuilding.level >= 11)
        { bombsInsantiate.total_bombs = bombsInsantiate.SpawnCount = 5;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 11;
            DisplayTimer.another_timing = DisplayTimer.minutes = 8; }
        if (BombSelectionBuilding.level >= 12)
        { bombsInsantiate.total_bombs = bombsInsantiate.SpawnCount = 4;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 11;
            DisplayTimer.another_timing = DisplayTimer.minutes = 7; }
        if (BombSelectionBuilding.level >= 13)
        { bombsInsantiate.total_bombs = bombsInsantiate.SpawnCount = 5;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 12;
            DisplayTimer.another_timing = DisplayTimer.minutes = 3; }
        if (BombSelectionBuilding.level >= 14)
        { bombsInsantiate.total_bombs = bombsInsantiate.SpawnCount = 5;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 13;
            DisplayTimer.another_timing = DisplayTimer.minutes = 2; }
        if (BombSelectionBuilding.level >= 15)
        { bombsInsantiate.total_bombs = bombsInsantiate.SpawnCount = 12;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 15;
            DisplayTimer.another_timing = DisplayTimer.minutes = 4;}

        if (BombSelectionBuilding.level == 9)
        {
            bombsInsantiate.total_bombs = bombsInsantiate.SpawnCount = 5;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 9;
            DisplayTimer.another_timing = DisplayTimer.minutes = 5;
        }
        Dialog_Cleared.SetActive(false);
        Time.timeScale = 1;
        desc_text.SetActive(true);
        desc_text.GetComponent<Animator>().SetTrigger("desc");
        // For example, bomb level 15 or higher yields "Kill 15 Enemy and defuse 12 bombs".
        des_text.text = "Kill " + InsantiateAiS.total_enemies + " Enemy and defuse " + bombsInsantiate.SpawnCount + " bombs";

        Invoke("calltoext", 7.0f);
    }

    /// <summary>
    /// Loads the scene at build index 1 through Application.LoadLevel. Static counters and level
    /// numbers are left as they are.
    /// </summary>
    public void Menu()
    {
        Application.LoadLevel(1);
    }

    /// <summary>
    /// Runs before Start. In zombie mode it turns off the InsantiateAiS spawner and copies the
    /// zombie SpawnCount into total_zombies, so the zombie kill target in Update starts equal to
    /// SpawnCount. In other modes that spawner is switched on.
    /// </summary>
    void Awake()
    {
        if (MissionSelectBuilding.iszombies)
        {
            INSATIATEAIS.enabled = false;
            InsantiateAiZombies.total_zombies = InsantiateAiZombies.SpawnCount;
        }
        else
        {
            INSATIATEAIS.enabled = true;
        }
    }
    /// <summary>
    /// Polled on every frame, including while time is frozen. It handles Escape, refreshes the HUD,
    /// shows the game-over dialog, applies the mode's buttons, spawners and clear check, then
    /// drives the wave banner. The mode blocks aren't exclusive, so if several flags are set, the
    /// later block's settings stand at the end of the frame.
    /// </summary>
    void Update()
    {
        // GetKey is true on every frame the key is held, so the pause stats are rewritten on each
        // of those frames. Unlike Pause_button, no ad hook is called.
        if (Input.GetKey(KeyCode.Escape))
        {
            killed_enemy_p.text = "Killed: " + TacticalAI.HealthScript.death_counter;
            head_shots_p.text = "Head Shots:" + TacticalAI.HealthScript.head_shots_counter;
            body_shots_p.text = "Body Shots:" + TacticalAI.HealthScript.Body_shots_counter;
            overall_timing_p.text = "Timing:" + DisplayTimer.timing + " Minutes";
            Time.timeScale = 0;
            Pause_dialog.SetActive(true);
        }
        coinz.text = "" + PlayerPrefs.GetInt("coins");
        if (MissionSelectBuilding.iszombies)
        {
            death_text.text = CharacterDamage.death_counter + "/" + InsantiateAiZombies.total_zombies;
        }
        else
        {
            death_text.text = TacticalAI.HealthScript.death_counter + "/" + InsantiateAiS.total_enemies;
        }
        // While isGameOver stays true this block reruns every frame, keeping the dialog open and
        // time at zero until a Restrat_* method clears the flag.
        if (DisplayTimer.isGameOver)
        {
            // isFailAdShown is only set here and in Start, so the failure ad plays at most once per scene
            // load, even across in-place restarts.
            if (isFailAdShown == false)
            {
                AdsManager.Instance.LevelFailleddd();
                isFailAdShown = true;
            }
            killed_enemy.text = "Killed: " + TacticalAI.HealthScript.death_counter;
            head_shots.text = "Head Shots:" + TacticalAI.HealthScript.head_shots_counter;
            body_shots.text = "Body Shots:" + TacticalAI.HealthScript.Body_shots_counter;
            overall_timing.text = "Timing:" + DisplayTimer.timing + " Minutes";
            Time.timeScale = 0;
            Dialog_Over.SetActive(true);
            // The restart button is chosen by checking the mode flags in turn. If more than one is
            // set, the zombie check runs last and wins.
            if (MissionSelectBuilding.isbombsDisposal == true)
            {
                restart_bomb.SetActive(true);
                restart_hostage.SetActive(false);
                restart_levelMode.SetActive(false);
                restart_ZombiesMode.SetActive(false);
            }
            if (MissionSelectBuilding.isHostage == true)
            {
                restart_bomb.SetActive(false);
                restart_hostage.SetActive(true);
                restart_levelMode.SetActive(false);
                restart_ZombiesMode.SetActive(false);
            }
            if (MissionSelectBuilding.isLevelMode == true)
            {
                restart_bomb.SetActive(false);
                restart_hostage.SetActive(false);
                restart_levelMode.SetActive(true);
                restart_ZombiesMode.SetActive(false);
            }
            if (MissionSelectBuilding.iszombies == true)
            {
                restart_bomb.SetActive(false);
                restart_hostage.SetActive(false);
                restart_levelMode.SetActive(false);
                restart_ZombiesMode.SetActive(true);
            }

        }


        // Bomb mode. The HUD counter shows defused/total, the bomb spawner is enabled, and the
        // hostage and zombie spawners are disabled.
        if (MissionSelectBuilding.isbombsDisposal == true)
        {
            
            insazombies.enabled = false;
            Level_no.text = "LEVEL " + BombSelectionBuilding.level;
            Next_hostage.SetActive(false);
            Next_bomb.SetActive(true);
            Next_levelMode.SetActive(false);
            Next_ZombiesMode.SetActive(false);
            bumbs_counter.text = "" + NewBombTrigger.bomb_Counter + "/" + bombsInsantiate.total_bombs;
            both_image_bomb_hostage.GetComponent<Image>().sprite = bomb_image;
            bombsinstiate.enabled = true;
            hosatgaeins.enabled = false;
           
            // A clear needs both targets met. Zeroing bomb_Counter right after makes this
            // condition false on later frames while the dialog stays open.
            if (InsantiateAiS.total_enemies == TacticalAI.HealthScript.death_counter && bombsInsantiate.total_bombs == NewBombTrigger.bomb_Counter)
            {
                killed_enemy2.text = "Killed: " + TacticalAI.HealthScript.death_counter;
                head_shots2.text = "Head Shots:" + TacticalAI.HealthScript.head_shots_counter;
                body_shots2.text = "Body Shots:" + TacticalAI.HealthScript.Body_shots_counter;
                overall_timing2.text = "Timing:" + DisplayTimer.timing + " Minutes";
                Dialog_Cleared.SetActive(true);
                NewBombTrigger.bomb_Counter = 0;
               
                Time.timeScale = 0;
                // isClearedAdShown is never reset by the Next_* methods, so the completion ad plays only
                // for the first level cleared after the scene loads.
                if (isClearedAdShown == false)
                {
                    AdsManager.Instance.LevelCompleteee();
                    isClearedAdShown = true;
                }
            }
        }

        if (MissionSelectBuilding.isHostage == true)
        {
            // Hostage mode. The HUD counter shows rescued/total with the hostage icon, the hostage
            // spawner is on, and the bomb and zombie spawners are off.
            Level_no.text = "LEVEL " + HostageSelectionBuilding.level;
            Next_hostage.SetActive(true);
            Next_bomb.SetActive(false);
            Next_levelMode.SetActive(false);
            Next_ZombiesMode.SetActive(false);
            insazombies.enabled = false;
            bumbs_counter.text = "" + NewRescueHostage.hostage_counter + "/" + HostageInsantiate.total_hostages;
            both_image_bomb_hostage.GetComponent<Image>().sprite = hostage_image;
            hosatgaeins.enabled = true;
            bombsinstiate.enabled = false;
            // A hostage level clears when the kill target and the rescue count are both met. Time
            // is frozen, as on the bomb path.
            if (InsantiateAiS.total_enemies == TacticalAI.HealthScript.death_counter && HostageInsantiate.total_hostages == NewRescueHostage.hostage_counter)
            {
                killed_enemy2.text = "Killed: " + TacticalAI.HealthScript.death_counter;
                head_shots2.text = "Head Shots:" + TacticalAI.HealthScript.head_shots_counter;
                body_shots2.text = "Body Shots:" + TacticalAI.HealthScript.Body_shots_counter;
                overall_timing2.text = "Timing:" + DisplayTimer.timing + " Minutes";
                Dialog_Cleared.SetActive(true);
                // Zeroing the rescue count stops this branch from rerunning on later frames.
                // Next_Hosatge does not clear this counter itself.
                NewRescueHostage.hostage_counter = 0;
               

                Time.timeScale = 0;
                if (isClearedAdShown == false)
                {
                    AdsManager.Instance.LevelCompleteee();
                    isClearedAdShown = true;
                }
            }
        }

        // Level mode shows no objective counter or icon and disables the hostage, bomb and zombie
        // spawners.
        if (MissionSelectBuilding.isLevelMode == true)
        {
            Level_no.text = "LEVEL " + LevelModeBuilding.level;
            Next_hostage.SetActive(false);
            Next_bomb.SetActive(false);
            Next_levelMode.SetActive(true);
            Next_ZombiesMode.SetActive(false);
            bumbs_counter.text = "";
            both_image_bomb_hostage.GetComponent<Image>().enabled = false;
            hosatgaeins.enabled = false;
            bombsinstiate.enabled = false;
            insazombies.enabled = false;
            // The kill counter isn't zeroed here, so this branch reruns every frame until
            // Next_LevelMode or a restart changes it. The ad latch limits the completion ad to one
            // call.
            if (InsantiateAiS.total_enemies == TacticalAI.HealthScript.death_counter)
            {
                killed_enemy2.text = "Killed: " + TacticalAI.HealthScript.death_counter;
                head_shots2.text = "Head Shots:" + TacticalAI.HealthScript.head_shots_counter;
                body_shots2.text = "Body Shots:" + TacticalAI.HealthScript.Body_shots_counter;
                overall_timing2.text = "Timing:" + DisplayTimer.timing + " Minutes";
                Dialog_Cleared.SetActive(true);
                Time.timeScale = 0;
                if (isClearedAdShown == false)
                {
                    AdsManager.Instance.LevelCompleteee();
                    isClearedAdShown = true;
                }
            }
        }

        // Zombie mode enables the zombie spawner and clears on the CharacterDamage kill count, but
        // head and body shots still come from TacticalAI.HealthScript.
        if (MissionSelectBuilding.iszombies == true)
        {
            insazombies.enabled = true;
            Level_no.text = "LEVEL " + ZombieSelectionBuilding.level;
            Next_hostage.SetActive(false);
            Next_bomb.SetActive(false);
            Next_levelMode.SetActive(false);
            Next_ZombiesMode.SetActive(true);
            bumbs_counter.text = "";
            both_image_bomb_hostage.GetComponent<Image>().enabled = false;
            hosatgaeins.enabled = false;
            bombsinstiate.enabled = false;
            if (InsantiateAiZombies.total_zombies == CharacterDamage.death_counter)
            {
                killed_enemy2.text = "Killed: " + CharacterDamage.death_counter;
                head_shots2.text = "Head Shots:" + TacticalAI.HealthScript.head_shots_counter;
                body_shots2.text = "Body Shots:" + TacticalAI.HealthScript.Body_shots_counter;
                overall_timing2.text = "Timing:" + DisplayTimer.timing + " Minutes";
                Dialog_Cleared.SetActive(true);
                Time.timeScale = 0;
                if (isClearedAdShown == false)
                {
                    AdsManager.Instance.LevelCompleteee();
                    isClearedAdShown = true;
                }
            }
        }

        // WAVE 1 shows once the flag is false and both kill counters are zero. Setting the flag
        // stops it from firing again every frame.
        if ((CharacterDamage.death_counter == 0) && isWaveOneShown == false && (TacticalAI.HealthScript.death_counter == 0) && isWaveOneShown == false)
        {
            wave_text.gameObject.SetActive(true);
            wave_text.text = "WAVE 1";
            wave_text.gameObject.GetComponent<Animator>().SetTrigger("waves");
            isWaveOneShown = true;
        }

        // While the banner is active, a TextFlae call is queued on every frame. The first one
        // fires about 12 scaled seconds after the banner appeared and hides it.
        if (wave_text.gameObject.activeSelf)
        {
            Invoke("TextFlae", 12.0f);
        }



        // Precedence groups this as (zombie kills == 4 and flag) or (enemy kills == 4 and flag).
        // Clearing the flag keeps WAVE 2 from repeating, and WAVE 1 can't return until both
        // counters read zero again, as after a Next_* or restart call.
        if ((CharacterDamage.death_counter == 4) && isWaveOneShown == true || (TacticalAI.HealthScript.death_counter == 4) && isWaveOneShown == true)
        {
            wave_text.gameObject.SetActive(true);
            wave_text.gameObject.GetComponent<Animator>().SetTrigger("waves");
            wave_text.text = "WAVE 2";
            isWaveOneShown = false;
        }
    }
    /// <summary>
    /// Hides the wave banner. It is called only through the delayed Invoke in Update.
    /// </summary>
    void TextFlae()
    {
        wave_text.gameObject.SetActive(false);
    }
}
