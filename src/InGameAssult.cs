/*
 * Runs the in-mission HUD and mission flow for four modes: bomb defusal, hostage rescue, plain
 * level mode and zombies. The static flags on MissionSelectAssult pick the mode. Each frame,
 * Update reads static kill, bomb and hostage counters, refreshes the labels and wave banner, and
 * freezes time behind a cleared or game-over dialog once a target is met or
 * DisplayTimer.isGameOver is set. The Next_* and Restrat_* button handlers write a per-level table
 * into static totals, spawn counts and timer minutes, reset the matching counters and restore
 * Time.timeScale to 1, so Update's checks then compare against the new mission. The joystick
 * layout and each mode's highest reached level are kept in PlayerPrefs.
 */
using System.Collections;
using TacticalAI;
using UnityEngine;
using UnityEngine.UI;

public class InGameAssult : MonoBehaviour {
    public GameObject Host_bomb_bk;
    public GameObject desc_text;
    public Text des_text;
    /// <summary>
    /// Guards the wave banner in Update. It is false while "WAVE 1" may still be shown, true after
    /// it has shown, and set back to false when "WAVE 2" shows.
    /// </summary>
    bool isWaveOneShown;
    public Text wave_text;
    /// <summary>
    /// One "next level" button per mode. Start hides all four, and Update then shows only the one
    /// for the active mode every frame.
    /// </summary>
    public GameObject Next_hostage, Next_bomb, Next_levelMode, Next_ZombiesMode;
    /// <summary>
    /// Retry buttons on the game-over dialog. Update enables only the one matching the active mode,
    /// so the right Restrat_* handler is reachable.
    /// </summary>
    public GameObject restart_hostage, restart_bomb, restart_levelMode, restart_ZombiesMode;
    /// <summary>
    /// Spawner components that Update enables or disables every frame according to the mode flags.
    /// </summary>
    public bombsInsantiate bombsinstiate;
    public HostageInsantiate hosatgaeins;
    public InsantiateAiZombies insazombies;
    /// <summary>
    /// In zombie mode, Awake disables this component. In every other mode, Awake enables it.
    /// </summary>
    public InsantiateAiS INSATIATEAIS;
    /// <summary>
    /// Shows "done/total" for bombs or hostages. Level and zombie modes blank it.
    /// </summary>
    public Text bumbs_counter;
    public Sprite bomb_image;
    public Sprite hostage_image;
    /// <summary>
    /// Holds the icon next to bumbs_counter. Its Image sprite is swapped between bomb_image and
    /// hostage_image, and it is disabled in level and zombie modes.
    /// </summary>
    public GameObject both_image_bomb_hostage;
    public GameObject Pause_dialog;
    public MapCanvasController map_controller;
    public static int gold;
    public GameObject Dialog_Over, Dialog_Cleared;
    public Text death_text, coinz, Level_no;
    /// <summary>
    /// Written to PlayerPrefs under "scores" once in Start. Nothing else in this class changes it.
    /// </summary>
    public int scores;
    /// <summary>
    /// Limits the failure ad to one call after the scene loads. No method in this class sets it
    /// back to false except Start.
    /// </summary>
    bool isFailAdShown;
    /// <summary>
    /// Same role as isFailAdShown, for the completion ad. Start resets it, and no later handler
    /// does.
    /// </summary>
    bool isClearedAdShown;
    /// <summary>
    /// Stats shown on the pause dialog. The set at 33 goes on the game-over dialog, and the set at
    /// 34 on the cleared dialog. All three are filled from the same HealthScript and DisplayTimer
    /// statics.
    /// </summary>
    public Text killed_enemy_p, head_shots_p, body_shots_p, overall_timing_p;

    public Text killed_enemy, head_shots, body_shots, overall_timing;
    public Text killed_enemy2, head_shots2, body_shots2, overall_timing2;
    
    /* For Joy_Stick*/
    public Toggle togglebtn;
    /// <summary>
    /// Exactly one of each static/dynamic pair is active at a time. Joy_Settings and Start always
    /// switch both pairs together, so the move stick and the look pad use the same style.
    /// </summary>
    public GameObject joy_static;
    public GameObject joy_dynamic;
    public GameObject lookPad_static;
    public GameObject lookPad_Dynamic;
    public Text joystick_check_label;
    /// <summary>
    /// Handler for the joystick toggle. It applies the chosen layout immediately and saves it, so
    /// Start restores it the next time the scene loads.
    /// </summary>
    public void Joy_Settings() {

        if (togglebtn.isOn) {
            joystick_check_label.text = "Static Joy_Stick";

            // "YES" and "NO" are the only values written. Start tests only for "YES", so any other
            // stored value gives the dynamic layout.
            PlayerPrefs.SetString("joyS", "YES");
            // PlayerPrefs.Save writes to disk at once rather than at application quit, so the
            // choice survives a crash.
            PlayerPrefs.Save();

            joy_static.SetActive(true);

            joy_dynamic.SetActive(false);


            lookPad_static.SetActive(true);

            lookPad_Dynamic.SetActive(false);

        }
        else {
            // The toggle turned off means dynamic joysticks. This branch mirrors the one above
            // with every SetActive flag inverted.
            joystick_check_label.text = "Dynamic Joy_Stick";
            PlayerPrefs.SetString("joyS", "NO");
            PlayerPrefs.Save();
            joy_static.SetActive(false);

            joy_dynamic.SetActive(true);


            lookPad_static.SetActive(false);

            lookPad_Dynamic.SetActive(true);

        }


    }

    void Start() {
        // Allows the "WAVE 1" banner to show again once both kill counters are at 0.
        isWaveOneShown = false;
        /*Joy_Stick*/
        if (PlayerPrefs.GetString("joyS") == "YES") {
            // PlayerPrefs.GetString returns an empty string for a missing key. A first launch
            // therefore falls to the else branch and uses the dynamic layout.
            joystick_check_label.text = "Static Joy_Stick";
            joy_static.SetActive(true);

            joy_dynamic.SetActive(false);


            lookPad_static.SetActive(true);

            lookPad_Dynamic.SetActive(false);

        }
        else {
            // Default layout for any stored value other than "YES".
            joystick_check_label.text = "Dynamic Joy_Stick";
            joy_static.SetActive(false);

            joy_dynamic.SetActive(true);


            lookPad_static.SetActive(false);

            lookPad_Dynamic.SetActive(true);

        }
        // All next-level buttons start hidden. From the first frame, Update shows the one that
        // belongs to the current mode.
        Next_hostage.SetActive(false);
        Next_bomb.SetActive(false);
        Next_levelMode.SetActive(false);
        Next_ZombiesMode.SetActive(false);
        // The scene opens unpaused. Time.timeScale is not touched here, so it keeps whatever value
        // the previous scene left.
        Pause_dialog.SetActive(false);
        isClearedAdShown = false;
        isFailAdShown = false;
        // Both kill counters are statics that outlive a scene load. Clearing them here stops a
        // previous mission's kills from counting toward this one's target.
        CharacterDamage.death_counter = 0;
        HealthScript.death_counter = 0;
        // Stores the inspector value of scores under the "scores" key every time the scene starts.
        PlayerPrefs.SetInt("scores", scores);
        Dialog_Over.SetActive(false);
        Dialog_Cleared.SetActive(false);
        // The map controller stays disabled for the first second of the mission, then delayMap
        // enables it. Invoke runs on scaled time, so a pause within that second delays it.
        Invoke("delayMap", 1.0f);

    }

    /// <summary>
    /// Mission table for level mode, shared with Next_LevelMode. The checks run in rising order and
    /// each later match overwrites the earlier one, so the highest threshold reached wins. Level 12
    /// gives 11 enemies and 7 minutes. Level 1 has its own block: 2 enemies and 2 minutes.
    /// </summary>
    public void Restrat_levelMode() {
        // Clearing isGameOver stops Update's game-over block, which otherwise re-freezes time and
        // reopens Dialog_Over every frame.
        DisplayTimer.isGameOver = false;
        // The player is restored to full health for the retry.
        FPSPlayer.curr_health = 100f;
        CharacterDamage.death_counter = 0;
        HealthScript.death_counter = 0;

        // Level 1 has its own exact match because the >= chain starts at 2. A level of 0 or below
        // matches no block and keeps whatever values were set before.
        if (LevelModeAssult.level == 1) {
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 2;
            DisplayTimer.another_timing = DisplayTimer.minutes = 2f;
        }
        if (LevelModeAssult.level >= 2) {
            // total_enemies and SpawnCount get the same value, because Update compares total_enemies
            // with the kill counter to decide the level is cleared.
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 3;
            DisplayTimer.another_timing = DisplayTimer.minutes = 2f;
        }
        if (LevelModeAssult.level >= 3) {
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 4;
            DisplayTimer.another_timing = DisplayTimer.minutes = 3f;
        }
        if (LevelModeAssult.level >= 4) {
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 5;
            DisplayTimer.another_timing = DisplayTimer.minutes = 4f;

        }
        if (LevelModeAssult.level >= 5) {
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 6;
            DisplayTimer.another_timing = DisplayTimer.minutes = 5f;
        }
        if (LevelModeAssult.level >= 6) {
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 7;
            DisplayTimer.another_timing = DisplayTimer.minutes = 5f;
        }
        if (LevelModeAssult.level >= 7) {
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 8;
            DisplayTimer.another_timing = DisplayTimer.minutes = 5f;
        }
        if (LevelModeAssult.level >= 8) {
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 9;
            DisplayTimer.another_timing = DisplayTimer.minutes = 6f;
        }
        // No block tests >= 9. Levels 10 and above pass through the level 8 block and then this
        // one. Level 9 stops at level 8's values until the == 9 block at the end.
        if (LevelModeAssult.level >= 10) {
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 10;
            DisplayTimer.another_timing = DisplayTimer.minutes = 8f;
        }
        if (LevelModeAssult.level >= 11) {
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 11;
            DisplayTimer.another_timing = DisplayTimer.minutes = 8f;
        }
        if (LevelModeAssult.level >= 12) {
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 11;
            DisplayTimer.another_timing = DisplayTimer.minutes = 7f;
        }
        if (LevelModeAssult.level >= 13) {
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 12;
            DisplayTimer.another_timing = DisplayTimer.minutes = 3f;
        }
        if (LevelModeAssult.level >= 14) {
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 13;
            DisplayTimer.another_timing = DisplayTimer.minutes = 2f;
        }
        // Every level from 15 up keeps this row: 15 enemies and 4 minutes.
        if (LevelModeAssult.level >= 15) {
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 15;
            DisplayTimer.another_timing = DisplayTimer.minutes = 4f;
        }
        // This block sits last so it overrides level 9 after the chain. Traced: level 9 passes >=
        // 8 (9 enemies, 6 minutes), fails >= 10, then lands here with 9 enemies and 5 minutes.
        if (LevelModeAssult.level == 9) {
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 9;
            DisplayTimer.another_timing = DisplayTimer.minutes = 5f;
        }
        // Game over set timeScale to 0. Setting it back to 1 restarts physics, Invoke timers and
        // scaled-time coroutines.
        Time.timeScale = 1f;
        Dialog_Over.SetActive(false);
    }
    /// <summary>
    /// Retry handler for zombie mode. It uses the same thresholds as level mode, written to
    /// InsantiateAiZombies instead of InsantiateAiS.
    /// </summary>
    public void Restrat_Zombie() {
        DisplayTimer.isGameOver = false;
        FPSPlayer.curr_health = 100f;
        // CharacterDamage.death_counter is the counter Update compares against total_zombies in
        // zombie mode, so it is the one reset here.
        CharacterDamage.death_counter = 0;

        if (ZombieSelectionAssult.level == 1) {
            // total_zombies and SpawnCount stay equal. Update's clear check uses total_zombies,
            // while the briefing in Next_Zombies shows SpawnCount.
            InsantiateAiZombies.total_zombies = InsantiateAiZombies.SpawnCount = 2;
            DisplayTimer.another_timing = DisplayTimer.minutes = 2f;
        }
        if (ZombieSelectionAssult.level >= 2) {
            InsantiateAiZombies.total_zombies = InsantiateAiZombies.SpawnCount = 3;
            DisplayTimer.another_timing = DisplayTimer.minutes = 2f;
        }
        if (ZombieSelectionAssult.level >= 3) {
            InsantiateAiZombies.total_zombies = InsantiateAiZombies.SpawnCount = 4;
            DisplayTimer.another_timing = DisplayTimer.minutes = 3f;
        }
        if (ZombieSelectionAssult.level >= 4) {
            InsantiateAiZombies.total_zombies = InsantiateAiZombies.SpawnCount = 5;
            DisplayTimer.another_timing = DisplayTimer.minutes = 4f;

        }
        if (ZombieSelectionAssult.level >= 5) {
            InsantiateAiZombies.total_zombies = InsantiateAiZombies.SpawnCount = 6;
            DisplayTimer.another_timing = DisplayTimer.minutes = 5f;
        }
        if (ZombieSelectionAssult.level >= 6) {
            InsantiateAiZombies.total_zombies = InsantiateAiZombies.SpawnCount = 7;
            DisplayTimer.another_timing = DisplayTimer.minutes = 5f;
        }
        if (ZombieSelectionAssult.level >= 7) {
            InsantiateAiZombies.total_zombies = InsantiateAiZombies.SpawnCount = 8;
            DisplayTimer.another_timing = DisplayTimer.minutes = 5f;
        }
        if (ZombieSelectionAssult.level >= 8) {
            InsantiateAiZombies.total_zombies = InsantiateAiZombies.SpawnCount = 9;
            DisplayTimer.another_timing = DisplayTimer.minutes = 6f;
        }
        if (ZombieSelectionAssult.level >= 10) {
            InsantiateAiZombies.total_zombies = InsantiateAiZombies.SpawnCount = 10;
            DisplayTimer.another_timing = DisplayTimer.minutes = 8f;
        }
        if (ZombieSelectionAssult.level >= 11) {
            InsantiateAiZombies.total_zombies = InsantiateAiZombies.SpawnCount = 11;
            DisplayTimer.another_timing = DisplayTimer.minutes = 8f;
        }
        if (ZombieSelectionAssult.level >= 12) {
            InsantiateAiZombies.total_zombies = InsantiateAiZombies.SpawnCount = 11;
            DisplayTimer.another_timing = DisplayTimer.minutes = 7f;
        }
        if (ZombieSelectionAssult.level >= 13) {
            InsantiateAiZombies.total_zombies = InsantiateAiZombies.SpawnCount = 12;
            DisplayTimer.another_timing = DisplayTimer.minutes = 3f;
        }
        if (ZombieSelectionAssult.level >= 14) {
            InsantiateAiZombies.total_zombies = InsantiateAiZombies.SpawnCount = 13;
            DisplayTimer.another_timing = DisplayTimer.minutes = 2f;
        }
        if (ZombieSelectionAssult.level >= 15) {
            InsantiateAiZombies.total_zombies = InsantiateAiZombies.SpawnCount = 15;
            DisplayTimer.another_timing = DisplayTimer.minutes = 4f;
        }
        // Same level 9 override as in level mode: 9 zombies and 5 minutes instead of level 8's 6
        // minutes.
        if (ZombieSelectionAssult.level == 9) {
            InsantiateAiZombies.total_zombies = InsantiateAiZombies.SpawnCount = 9;
            DisplayTimer.another_timing = DisplayTimer.minutes = 5f;
        }
        Time.timeScale = 1f;
        Dialog_Over.SetActive(false);
    }
    /// <summary>
    /// Retry handler for hostage rescue. Each row sets a hostage count alongside the enemy count
    /// and timer minutes.
    /// </summary>
    public void Restrat_Rescue() {
        DisplayTimer.isGameOver = false;
        FPSPlayer.curr_health = 100f;
        // The rescue counter and the enemy kill counter both go back to 0, because Update needs
        // both to reach their totals before it declares the level cleared.
        NewRescueHostage.hostage_counter = 0;
        HealthScript.death_counter = 0;


        // Level 1 is a single hostage with 2 enemies and 2 minutes.
        if (HostageSelectionAssult.level == 1) {
            HostageInsantiate.total_hostages = HostageInsantiate.SpawnCount = 1;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 2;
            DisplayTimer.another_timing = DisplayTimer.minutes = 2f;
        }
        if (HostageSelectionAssult.level >= 2) {
            HostageInsantiate.total_hostages = HostageInsantiate.SpawnCount = 1;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 3;
            DisplayTimer.another_timing = DisplayTimer.minutes = 2f;
        }
        // Example for level 3: this row leaves 2 hostages, 4 enemies and 3 minutes, because no
        // later block matches.
        if (HostageSelectionAssult.level >= 3) {
            HostageInsantiate.total_hostages = HostageInsantiate.SpawnCount = 2;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 4;
            DisplayTimer.another_timing = DisplayTimer.minutes = 3f;
        }
        if (HostageSelectionAssult.level >= 4) {
            HostageInsantiate.total_hostages = HostageInsantiate.SpawnCount = 2;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 5;
            DisplayTimer.another_timing = DisplayTimer.minutes = 4f;

        }
        if (HostageSelectionAssult.level >= 5) {
            HostageInsantiate.total_hostages = HostageInsantiate.SpawnCount = 3;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 6;
            DisplayTimer.another_timing = DisplayTimer.minutes = 5f;
        }
        if (HostageSelectionAssult.level >= 6) {
            HostageInsantiate.total_hostages = HostageInsantiate.SpawnCount = 3;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 7;
            DisplayTimer.another_timing = DisplayTimer.minutes = 5f;
        }
        if (HostageSelectionAssult.level >= 7) {
            HostageInsantiate.total_hostages = HostageInsantiate.SpawnCount = 4;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 8;
            DisplayTimer.another_timing = DisplayTimer.minutes = 5f;
        }
        if (HostageSelectionAssult.level >= 8) {
            HostageInsantiate.total_hostages = HostageInsantiate.SpawnCount = 4;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 9;
            DisplayTimer.another_timing = DisplayTimer.minutes = 6f;
        }
        if (HostageSelectionAssult.level >= 10) {
            HostageInsantiate.total_hostages = HostageInsantiate.SpawnCount = 4;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 10;
            DisplayTimer.another_timing = DisplayTimer.minutes = 8f;
        }
        if (HostageSelectionAssult.level >= 11) {
            HostageInsantiate.total_hostages = HostageInsantiate.SpawnCount = 5;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 11;
            DisplayTimer.another_timing = DisplayTimer.minutes = 8f;
        }
        // Levels 12 and up start from 4 hostages again before later rows raise it. At level 12
        // exactly the result is 4 hostages, 11 enemies and 7 minutes.
        if (HostageSelectionAssult.level >= 12) {
            HostageInsantiate.total_hostages = HostageInsantiate.SpawnCount = 4;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 11;
            DisplayTimer.another_timing = DisplayTimer.minutes = 7f;
        }
        if (HostageSelectionAssult.level >= 13) {
            HostageInsantiate.total_hostages = HostageInsantiate.SpawnCount = 5;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 12;
            DisplayTimer.another_timing = DisplayTimer.minutes = 3f;
        }
        if (HostageSelectionAssult.level >= 14) {
            HostageInsantiate.total_hostages = HostageInsantiate.SpawnCount = 5;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 13;
            DisplayTimer.another_timing = DisplayTimer.minutes = 2f;
        }
        // Level 15 and above jump to 12 hostages with 15 enemies in 4 minutes.
        if (HostageSelectionAssult.level >= 15) {
            HostageInsantiate.total_hostages = HostageInsantiate.SpawnCount = 12;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 15;
            DisplayTimer.another_timing = DisplayTimer.minutes = 4f;
        }
        // Level 9 override: 5 hostages, 9 enemies and 5 minutes, replacing level 8's 4 hostages
        // and 6 minutes.
        if (HostageSelectionAssult.level == 9) {
            HostageInsantiate.total_hostages = HostageInsantiate.SpawnCount = 5;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 9;
            DisplayTimer.another_timing = DisplayTimer.minutes = 5f;
        }
        Time.timeScale = 1f;
        Dialog_Over.SetActive(false);
    }
    /// <summary>
    /// Retry handler for bomb defusal. Bomb counts follow the same pattern as hostage counts in
    /// Restrat_Rescue, including 12 bombs from level 15 up.
    /// </summary>
    public void Restrat_Defuse() {
        DisplayTimer.isGameOver = false;
        FPSPlayer.curr_health = 100f;
        // NewBombTrigger.bomb_Counter is the defused-bomb tally that Update compares against
        // total_bombs.
        NewBombTrigger.bomb_Counter = 0;
        HealthScript.death_counter = 0;

        if (BombSelectionAssult.level == 1) {
            // Level 1 is one bomb, 2 enemies and 2 minutes.
            bombsInsantiate.total_bombs = bombsInsantiate.SpawnCount = 1;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 2;
            DisplayTimer.another_timing = DisplayTimer.minutes = 2f;
        }
        if (BombSelectionAssult.level >= 2) {
            bombsInsantiate.total_bombs = bombsInsantiate.SpawnCount = 1;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 3;
            DisplayTimer.another_timing = DisplayTimer.minutes = 2f;
        }
        if (BombSelectionAssult.level >= 3) {
            bombsInsantiate.total_bombs = bombsInsantiate.SpawnCount = 2;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 4;
            DisplayTimer.another_timing = DisplayTimer.minutes = 3f;
        }
        if (BombSelectionAssult.level >= 4) {
            bombsInsantiate.total_bombs = bombsInsantiate.SpawnCount = 2;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 5;
            DisplayTimer.another_timing = DisplayTimer.minutes = 4f;

        }
        if (BombSelectionAssult.level >= 5) {
            bombsInsantiate.total_bombs = bombsInsantiate.SpawnCount = 3;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 6;
            DisplayTimer.another_timing = DisplayTimer.minutes = 5f;
        }
        if (BombSelectionAssult.level >= 6) {
            bombsInsantiate.total_bombs = bombsInsantiate.SpawnCount = 3;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 7;
            DisplayTimer.another_timing = DisplayTimer.minutes = 5f;

        }
        if (BombSelectionAssult.level >= 7) {
            bombsInsantiate.total_bombs = bombsInsantiate.SpawnCount = 4;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 8;
            DisplayTimer.another_timing = DisplayTimer.minutes = 5f;
        }
        if (BombSelectionAssult.level >= 8) {
            bombsInsantiate.total_bombs = bombsInsantiate.SpawnCount = 4;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 9;
            DisplayTimer.another_timing = DisplayTimer.minutes = 6f;
        }
        if (BombSelectionAssult.level >= 10) {
            bombsInsantiate.total_bombs = bombsInsantiate.SpawnCount = 4;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 10;
            DisplayTimer.another_timing = DisplayTimer.minutes = 8f;
        }
        if (BombSelectionAssult.level >= 11) {
            bombsInsantiate.total_bombs = bombsInsantiate.SpawnCount = 5;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 11;
            DisplayTimer.another_timing = DisplayTimer.minutes = 8f;
        }
        // Level 12 drops back to 4 bombs with 11 enemies and 7 minutes.
        if (BombSelectionAssult.level >= 12) {
            bombsInsantiate.total_bombs = bombsInsantiate.SpawnCount = 4;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 11;
            DisplayTimer.another_timing = DisplayTimer.minutes = 7f;
        }
        if (BombSelectionAssult.level >= 13) {
            bombsInsantiate.total_bombs = bombsInsantiate.SpawnCount = 5;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 12;
            DisplayTimer.another_timing = DisplayTimer.minutes = 3f;
        }
        if (BombSelectionAssult.level >= 14) {
            bombsInsantiate.total_bombs = bombsInsantiate.SpawnCount = 5;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 13;
            DisplayTimer.another_timing = DisplayTimer.minutes = 2f;
        }
        if (BombSelectionAssult.level >= 15) {
            bombsInsantiate.total_bombs = bombsInsantiate.SpawnCount = 12;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 15;
            DisplayTimer.another_timing = DisplayTimer.minutes = 4f;
        }
        // Level 9 override: 5 bombs, 9 enemies and 5 minutes.
        if (BombSelectionAssult.level == 9) {
            bombsInsantiate.total_bombs = bombsInsantiate.SpawnCount = 5;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 9;
            DisplayTimer.another_timing = DisplayTimer.minutes = 5f;
        }

        // The dialog is hidden before time restarts. Both happen within the same call, so the
        // order has no visible effect.
        Dialog_Over.SetActive(false);

        Time.timeScale = 1f;
    }

    /// <summary>
    /// Undoes Pause_button or the Escape pause in Update: restores normal time and hides the pause
    /// dialog.
    /// </summary>
    public void Resume_Pause() {
        Time.timeScale = 1f;
        Pause_dialog.SetActive(false);
    }
    /// <summary>
    /// Pause button handler. It notifies AdsManager first, then fills in the pause stats and
    /// freezes time.
    /// </summary>
    public void Pause_button() {
        AdsManager.Instance.LevelPauseddd();
        killed_enemy_p.text = "Killed: " + HealthScript.death_counter;
        head_shots_p.text = "Head Shots:" + HealthScript.head_shots_counter;
        body_shots_p.text = "Body Shots:" + HealthScript.Body_shots_counter;
        // DisplayTimer.timing is concatenated as-is, followed by the word " Minutes".
        overall_timing_p.text = "Timing:" + DisplayTimer.timing + " Minutes";

        // Setting timeScale to 0 stops physics, scaled-time Invokes and WaitForSeconds. Update
        // keeps running, so the HUD stays live while paused.
        Time.timeScale = 0f;
        Pause_dialog.SetActive(true);
    }

    /// <summary>
    /// Invoked once from Start, one second after the scene starts.
    /// </summary>
    void delayMap() {
        map_controller.enabled = true;
    }
    /// <summary>
    /// Coroutine that shows the cleared dialog with its stats after a 4-second wait. WaitForSeconds
    /// counts scaled time, so the wait does not advance while timeScale is 0.
    /// </summary>
    IEnumerator DelayGameCleare() {
        yield return new WaitForSeconds(4.0f);
        killed_enemy2.text = "Killed: " + HealthScript.death_counter;
        head_shots2.text = "Head Shots:" + HealthScript.head_shots_counter;
        body_shots2.text = "Body Shots:" + HealthScript.Body_shots_counter;
        overall_timing2.text = "Timing:" + DisplayTimer.timing + " Minutes";

        Dialog_Cleared.SetActive(true);
        // Time is frozen after the dialog is shown. The kill counter is then zeroed so Update's
        // level-mode clear check no longer matches.
        Time.timeScale = 0f;
        HealthScript.death_counter = 0;

    }


    /// <summary>
    /// Next-level button for level mode. It advances the level, saves progress, writes the new
    /// level's enemy count and timer, unfreezes time and plays the briefing banner.
    /// </summary>
    public void Next_LevelMode() {
        // The bomb/hostage background is hidden here. Only the hostage and bomb handlers turn it
        // on.
        Host_bomb_bk.SetActive(false);
        // Any health below 100 is topped back up to 100 for the next level.
        if (FPSPlayer.curr_health < 100) {
            FPSPlayer.curr_health = 100f;
        }

        // GetInt returns 0 for a missing key, so the first clear always saves. Example: stored 5,
        // replaying level 3, level becomes 4 and the stored value stays 5. Playing level 5, level
        // becomes 6 and 6 is saved.
        if (LevelModeAssult.level >= PlayerPrefs.GetInt("levelAssult")) {
            LevelModeAssult.level++;
            PlayerPrefs.SetInt("levelAssult", LevelModeAssult.level);
            PlayerPrefs.Save();
        }
        else {
            // Replaying an older level moves forward in memory only. The saved best is left alone.
            LevelModeAssult.level++;
        }

        // Both kill counters are cleared so the new level's target starts from 0.
        CharacterDamage.death_counter = 0;
        HealthScript.death_counter = 0;

        // No level 1 block is needed. After the increment the level is at least 2 whenever it
        // started at 1 or higher.
        if (LevelModeAssult.level >= 2) {
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 3;
            DisplayTimer.another_timing = DisplayTimer.minutes = 2f;
        }
        if (LevelModeAssult.level >= 3) {
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 4;
            DisplayTimer.another_timing = DisplayTimer.minutes = 3f;
        }
        if (LevelModeAssult.level >= 4) {
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 5;
            DisplayTimer.another_timing = DisplayTimer.minutes = 4f;

        }
        if (LevelModeAssult.level >= 5) {
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 6;
            DisplayTimer.another_timing = DisplayTimer.minutes = 5f;
        }
        if (LevelModeAssult.level >= 6) {
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 7;
            DisplayTimer.another_timing = DisplayTimer.minutes = 5f;
        }
        if (LevelModeAssult.level >= 7) {
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 8;
            DisplayTimer.another_timing = DisplayTimer.minutes = 5f;
        }
        if (LevelModeAssult.level >= 8) {
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 9;
            DisplayTimer.another_timing = DisplayTimer.minutes = 6f;
        }
        if (LevelModeAssult.level >= 10) {
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 10;
            DisplayTimer.another_timing = DisplayTimer.minutes = 8f;
        }
        if (LevelModeAssult.level >= 11) {
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 11;
            DisplayTimer.another_timing = DisplayTimer.minutes = 8f;
        }
        if (LevelModeAssult.level >= 12) {
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 11;
            DisplayTimer.another_timing = DisplayTimer.minutes = 7f;
        }
        if (LevelModeAssult.level >= 13) {
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 12;
            DisplayTimer.another_timing = DisplayTimer.minutes = 3f;
        }
        if (LevelModeAssult.level >= 14) {
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 13;
            DisplayTimer.another_timing = DisplayTimer.minutes = 2f;
        }
        if (LevelModeAssult.level >= 15) {
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 15;
            DisplayTimer.another_timing = DisplayTimer.minutes = 4f;
        }
        // Level 9 override: 9 enemies and 5 minutes, as in Restrat_levelMode.
        if (LevelModeAssult.level == 9) {
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 9;
            DisplayTimer.another_timing = DisplayTimer.minutes = 5f;
        }

        // Time is unfrozen, since the cleared branch in Update set timeScale to 0.
        Time.timeScale = 1f;
        Dialog_Cleared.SetActive(false);
        // Activates the briefing object before triggering its Animator. An inactive object's
        // Animator does not play.
        desc_text.SetActive(true);

        // The briefing banner is animated in and then hidden by calltoext after 7 seconds. It
        // reads total_enemies after the table has set it, so the text matches the new level.
        desc_text.GetComponent<Animator>().SetTrigger("desc");
        des_text.text = "Kill " + InsantiateAiS.total_enemies + " Enemy";
        Invoke("calltoext", 7f);
    }

    /// <summary>
    /// Next-level button for zombie mode. It follows the same sequence as Next_LevelMode, but saves
    /// under "ZombieAssult" and writes the zombie statics.
    /// </summary>
    public void Next_Zombies() {
        Host_bomb_bk.SetActive(false);
        if (FPSPlayer.curr_health < 100) {
            FPSPlayer.curr_health = 100f;
        }
        // Saves the new level only when this run is at or beyond the stored best, as in
        // Next_LevelMode.
        if (ZombieSelectionAssult.level >= PlayerPrefs.GetInt("ZombieAssult")) {
            ZombieSelectionAssult.level++;
            PlayerPrefs.SetInt("ZombieAssult", ZombieSelectionAssult.level);
            PlayerPrefs.Save();
        }
        else {
            ZombieSelectionAssult.level++;
        }

        // Only the zombie kill counter is reset here. In zombie mode, Update's clear check and
        // death_text use only this counter.
        CharacterDamage.death_counter = 0;

        // The first row is the level 2 one. The increment above leaves the level at 2 or more
        // whenever it started at 1 or higher.
        if (ZombieSelectionAssult.level >= 2) {
            InsantiateAiZombies.total_zombies = InsantiateAiZombies.SpawnCount = 3;
            DisplayTimer.another_timing = DisplayTimer.minutes = 2f;
        }
        if (ZombieSelectionAssult.level >= 3) {
            InsantiateAiZombies.total_zombies = InsantiateAiZombies.SpawnCount = 4;
            DisplayTimer.another_timing = DisplayTimer.minutes = 3f;
        }
        if (ZombieSelectionAssult.level >= 4) {
            InsantiateAiZombies.total_zombies = InsantiateAiZombies.SpawnCount = 5;
            DisplayTimer.another_timing = DisplayTimer.minutes = 4f;

        }
        if (ZombieSelectionAssult.level >= 5) {
            InsantiateAiZombies.total_zombies = InsantiateAiZombies.SpawnCount = 6;
            DisplayTimer.another_timing = DisplayTimer.minutes = 5f;
        }
        if (ZombieSelectionAssult.level >= 6) {
            InsantiateAiZombies.total_zombies = InsantiateAiZombies.SpawnCount = 7;
            DisplayTimer.another_timing = DisplayTimer.minutes = 5f;
        }
        if (ZombieSelectionAssult.level >= 7) {
            InsantiateAiZombies.total_zombies = InsantiateAiZombies.SpawnCount = 8;
            DisplayTimer.another_timing = DisplayTimer.minutes = 5f;
        }
        if (ZombieSelectionAssult.level >= 8) {
            InsantiateAiZombies.total_zombies = InsantiateAiZombies.SpawnCount = 9;
            DisplayTimer.another_timing = DisplayTimer.minutes = 6f;
        }
        if (ZombieSelectionAssult.level >= 10) {
            InsantiateAiZombies.total_zombies = InsantiateAiZombies.SpawnCount = 10;
            DisplayTimer.another_timing = DisplayTimer.minutes = 8f;
        }
        if (ZombieSelectionAssult.level >= 11) {
            InsantiateAiZombies.total_zombies = InsantiateAiZombies.SpawnCount = 11;
            DisplayTimer.another_timing = DisplayTimer.minutes = 8f;
        }
        if (ZombieSelectionAssult.level >= 12) {
            InsantiateAiZombies.total_zombies = InsantiateAiZombies.SpawnCount = 11;
            DisplayTimer.another_timing = DisplayTimer.minutes = 7f;
        }
        if (ZombieSelectionAssult.level >= 13) {
            InsantiateAiZombies.total_zombies = InsantiateAiZombies.SpawnCount = 12;
            DisplayTimer.another_timing = DisplayTimer.minutes = 3f;
        }
        if (ZombieSelectionAssult.level >= 14) {
            InsantiateAiZombies.total_zombies = InsantiateAiZombies.SpawnCount = 13;
            DisplayTimer.another_timing = DisplayTimer.minutes = 2f;
        }
        if (ZombieSelectionAssult.level >= 15) {
            InsantiateAiZombies.total_zombies = InsantiateAiZombies.SpawnCount = 15;
            DisplayTimer.another_timing = DisplayTimer.minutes = 4f;
        }
        // Level 9 override: 9 zombies and 5 minutes.
        if (ZombieSelectionAssult.level == 9) {
            InsantiateAiZombies.total_zombies = InsantiateAiZombies.SpawnCount = 9;
            DisplayTimer.another_timing = DisplayTimer.minutes = 5f;
        }
        // Time is unfrozen after the cleared freeze, then the briefing is shown as in
        // Next_LevelMode.
        Time.timeScale = 1f;
        Dialog_Cleared.SetActive(false);
        desc_text.SetActive(true);

        desc_text.GetComponent<Animator>().SetTrigger("desc");
        // The zombie briefing reads SpawnCount, but the table keeps it equal to total_zombies, so
        // the number shown is the kill target.
        des_text.text = "Kill " + InsantiateAiZombies.SpawnCount + " Zombies";
        // calltoext hides the briefing 7 seconds of scaled time later.
        Invoke("calltoext", 7f);
    }

    /// <summary>
    /// Next-level button for hostage rescue. It saves progress under "HostageAssult" and writes
    /// hostage, enemy and timer values for the new level.
    /// </summary>
    public void Next_Hosatge() {
        // Shows the background used behind the bomb/hostage counter.
        Host_bomb_bk.SetActive(true);
        if (FPSPlayer.curr_health < 100) {
            FPSPlayer.curr_health = 100f;
        }
        // Same rule as the other Next_* handlers: the stored best is raised only when this run is
        // at or beyond it.
        if (HostageSelectionAssult.level >= PlayerPrefs.GetInt("HostageAssult")) {
            HostageSelectionAssult.level++;
            PlayerPrefs.SetInt("HostageAssult", HostageSelectionAssult.level);
            PlayerPrefs.Save();
        }
        else {
            HostageSelectionAssult.level++;
        }

        // Resets the defused-bomb counter and the enemy kill counter before the new level's table
        // is applied.
        NewBombTrigger.bomb_Counter = 0;
        HealthScript.death_counter = 0;

        // Example for level 5: rows 2 through 5 run in turn and leave 3 hostages, 6 enemies and 5
        // minutes.
        if (HostageSelectionAssult.level >= 2) {
            HostageInsantiate.total_hostages = HostageInsantiate.SpawnCount = 1;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 3;
            DisplayTimer.another_timing = DisplayTimer.minutes = 2f;
        }
        if (HostageSelectionAssult.level >= 3) {
            HostageInsantiate.total_hostages = HostageInsantiate.SpawnCount = 2;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 4;
            DisplayTimer.another_timing = DisplayTimer.minutes = 3f;
        }
        if (HostageSelectionAssult.level >= 4) {
            HostageInsantiate.total_hostages = HostageInsantiate.SpawnCount = 2;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 5;
            DisplayTimer.another_timing = DisplayTimer.minutes = 4f;

        }
        if (HostageSelectionAssult.level >= 5) {
            HostageInsantiate.total_hostages = HostageInsantiate.SpawnCount = 3;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 6;
            DisplayTimer.another_timing = DisplayTimer.minutes = 5f;
        }
        if (HostageSelectionAssult.level >= 6) {
            HostageInsantiate.total_hostages = HostageInsantiate.SpawnCount = 3;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 7;
            DisplayTimer.another_timing = DisplayTimer.minutes = 5f;
        }
        if (HostageSelectionAssult.level >= 7) {
            HostageInsantiate.total_hostages = HostageInsantiate.SpawnCount = 4;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 8;
            DisplayTimer.another_timing = DisplayTimer.minutes = 5f;
        }
        if (HostageSelectionAssult.level >= 8) {
            HostageInsantiate.total_hostages = HostageInsantiate.SpawnCount = 4;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 9;
            DisplayTimer.another_timing = DisplayTimer.minutes = 6f;
        }
        if (HostageSelectionAssult.level >= 10) {
            HostageInsantiate.total_hostages = HostageInsantiate.SpawnCount = 4;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 10;
            DisplayTimer.another_timing = DisplayTimer.minutes = 8f;
        }
        if (HostageSelectionAssult.level >= 11) {
            HostageInsantiate.total_hostages = HostageInsantiate.SpawnCount = 5;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 11;
            DisplayTimer.another_timing = DisplayTimer.minutes = 8f;
        }
        if (HostageSelectionAssult.level >= 12) {
            HostageInsantiate.total_hostages = HostageInsantiate.SpawnCount = 4;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 11;
            DisplayTimer.another_timing = DisplayTimer.minutes = 7f;
        }
        if (HostageSelectionAssult.level >= 13) {
            HostageInsantiate.total_hostages = HostageInsantiate.SpawnCount = 5;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 12;
            DisplayTimer.another_timing = DisplayTimer.minutes = 3f;
        }
        if (HostageSelectionAssult.level >= 14) {
            HostageInsantiate.total_hostages = HostageInsantiate.SpawnCount = 5;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 13;
            DisplayTimer.another_timing = DisplayTimer.minutes = 2f;
        }
        if (HostageSelectionAssult.level >= 15) {
            HostageInsantiate.total_hostages = HostageInsantiate.SpawnCount = 12;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 15;
            DisplayTimer.another_timing = DisplayTimer.minutes = 4f;
        }
        // Level 9 override: 5 hostages, 9 enemies and 5 minutes.
        if (HostageSelectionAssult.level == 9) {
            HostageInsantiate.total_hostages = HostageInsantiate.SpawnCount = 5;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 9;
            DisplayTimer.another_timing = DisplayTimer.minutes = 5f;
        }
        Time.timeScale = 1f;
        Dialog_Cleared.SetActive(false);
        desc_text.SetActive(true);
        desc_text.GetComponent<Animator>().SetTrigger("desc");
        // HostageInsantiate.SpawnCount equals total_hostages after the table, so the briefing
        // shows the rescue target. For level 5 it reads "Kill 6 Enemy and take rescue of  3
        // Hostage".
        des_text.text = "Kill " + InsantiateAiS.total_enemies + " Enemy and take rescue of  " + HostageInsantiate.SpawnCount + " Hostage";
        Invoke("calltoext", 7f);
    }
    /// <summary>
    /// Invoked 7 seconds after a Next_* handler, and hides the briefing banner.
    /// </summary>
    void calltoext() {
        desc_text.SetActive(false);
    }
    /// <summary>
    /// Next-level button for bomb defusal. It saves progress under "bombAssult" and writes bomb,
    /// enemy and timer values for the new level.
    /// </summary>
    public void Next_Bomb() {
        Host_bomb_bk.SetActive(true);
        if (FPSPlayer.curr_health < 100) {
            FPSPlayer.curr_health = 100f;
        }
        // The stored best is raised only when this run is at or beyond it. Otherwise the level
        // rises in memory only.
        if (BombSelectionAssult.level >= PlayerPrefs.GetInt("bombAssult")) {
            BombSelectionAssult.level++;
            PlayerPrefs.SetInt("bombAssult", BombSelectionAssult.level);
            PlayerPrefs.Save();
        }
        else {
            BombSelectionAssult.level++;
        }
        // The bomb tally and the enemy kill counter start from 0, because Update's clear check
        // needs both to reach their new totals.
        NewBombTrigger.bomb_Counter = 0;
        HealthScript.death_counter = 0;

        // Example for level 2: one bomb, 3 enemies and 2 minutes. Higher rows overwrite these as
        // the level passes their thresholds.
        if (BombSelectionAssult.level >= 2) {
            bombsInsantiate.total_bombs = bombsInsantiate.SpawnCount = 1;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 3;
            DisplayTimer.another_timing = DisplayTimer.minutes = 2f;
        }
        if (BombSelectionAssult.level >= 3) {
            bombsInsantiate.total_bombs = bombsInsantiate.SpawnCount = 2;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 4;
            DisplayTimer.another_timing = DisplayTimer.minutes = 3f;
        }
        if (BombSelectionAssult.level >= 4) {
            bombsInsantiate.total_bombs = bombsInsantiate.SpawnCount = 2;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 5;
            DisplayTimer.another_timing = DisplayTimer.minutes = 4f;

        }
        if (BombSelectionAssult.level >= 5) {
            bombsInsantiate.total_bombs = bombsInsantiate.SpawnCount = 3;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 6;
            DisplayTimer.another_timing = DisplayTimer.minutes = 5f;
        }
        if (BombSelectionAssult.level >= 6) {
            bombsInsantiate.total_bombs = bombsInsantiate.SpawnCount = 3;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 7;
            DisplayTimer.another_timing = DisplayTimer.minutes = 5f;

        }
        if (BombSelectionAssult.level >= 7) {
            bombsInsantiate.total_bombs = bombsInsantiate.SpawnCount = 4;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 8;
            DisplayTimer.another_timing = DisplayTimer.minutes = 5f;
        }
        if (BombSelectionAssult.level >= 8) {
            bombsInsantiate.total_bombs = bombsInsantiate.SpawnCount = 4;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 9;
            DisplayTimer.another_timing = DisplayTimer.minutes = 6f;
        }
        if (BombSelectionAssult.level >= 10) {
            bombsInsantiate.total_bombs = bombsInsantiate.SpawnCount = 4;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 10;
            DisplayTimer.another_timing = DisplayTimer.minutes = 8f;
        }
        if (BombSelectionAssult.level >= 11) {
            bombsInsantiate.total_bombs = bombsInsantiate.SpawnCount = 5;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 11;
            DisplayTimer.another_timing = DisplayTimer.minutes = 8f;
        }
        if (BombSelectionAssult.level >= 12) {
            bombsInsantiate.total_bombs = bombsInsantiate.SpawnCount = 4;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 11;
            DisplayTimer.another_timing = DisplayTimer.minutes = 7f;
        }
        if (BombSelectionAssult.level >= 13) {
            bombsInsantiate.total_bombs = bombsInsantiate.SpawnCount = 5;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 12;
            DisplayTimer.another_timing = DisplayTimer.minutes = 3f;
        }
        if (BombSelectionAssult.level >= 14) {
            bombsInsantiate.total_bombs = bombsInsantiate.SpawnCount = 5;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 13;
            DisplayTimer.another_timing = DisplayTimer.minutes = 2f;
        }
        if (BombSelectionAssult.level >= 15) {
            bombsInsantiate.total_bombs = bombsInsantiate.SpawnCount = 12;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 15;
            DisplayTimer.another_timing = DisplayTimer.minutes = 4f;
        }
        // Level 9 override: 5 bombs, 9 enemies and 5 minutes.
        if (BombSelectionAssult.level == 9) {
            bombsInsantiate.total_bombs = bombsInsantiate.SpawnCount = 5;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 9;
            DisplayTimer.another_timing = DisplayTimer.minutes = 5f;
        }
        Dialog_Cleared.SetActive(false);

        Time.timeScale = 1f;
        desc_text.SetActive(true);

        desc_text.GetComponent<Animator>().SetTrigger("desc");
        // bombsInsantiate.SpawnCount equals total_bombs after the table. Level 2 reads "Kill 3
        // Enemy and defuse 1 bombs".
        des_text.text = "Kill " + InsantiateAiS.total_enemies + " Enemy and defuse " + bombsInsantiate.SpawnCount + " bombs";
        Invoke("calltoext", 7f);
    }

    public void Menu() {
        // Loads the scene at build index 1. Time.timeScale is not reset here, so a frozen value
        // carries into that scene.
        Application.LoadLevel(1);
    }
    /// <summary>
    /// Awake runs before Start and before the first Update, so the right spawner is already enabled
    /// or disabled when the mission begins.
    /// </summary>
    void Awake() {
        if (MissionSelectAssult.iszombies) {
            INSATIATEAIS.enabled = false;
            // In zombie mode the kill target is copied from the zombie spawn count, so Update's
            // clear check compares against the number spawned.
            InsantiateAiZombies.total_zombies = InsantiateAiZombies.SpawnCount;
        }
        else {
            // Every non-zombie mode uses the human enemy spawner.
            INSATIATEAIS.enabled = true;
        }
    }
    /// <summary>
    /// Runs every frame, including while timeScale is 0. Every check here therefore repeats while a
    /// dialog is open, which is why the ad calls are guarded by flags.
    /// </summary>
    void Update() {

        // GetKey is true on every frame the key is held, so holding Escape re-fills the pause
        // stats and re-opens the pause dialog each frame.
        if (Input.GetKey(KeyCode.Escape)) {
            killed_enemy_p.text = "Killed: " + HealthScript.death_counter;
            head_shots_p.text = "Head Shots:" + HealthScript.head_shots_counter;
            body_shots_p.text = "Body Shots:" + HealthScript.Body_shots_counter;
            overall_timing_p.text = "Timing:" + DisplayTimer.timing + " Minutes";
            Time.timeScale = 0;
            Pause_dialog.SetActive(true);
        }

        // Reads the "coins" PlayerPrefs value every frame. A missing key shows 0.
        coinz.text = string.Empty + PlayerPrefs.GetInt("coins");

        // Zombie mode counts kills through CharacterDamage. The other modes count through
        // HealthScript.
        if (MissionSelectAssult.iszombies) {
            death_text.text = CharacterDamage.death_counter + "/" + InsantiateAiZombies.total_zombies;
        }
        else {
            death_text.text = HealthScript.death_counter + "/" + InsantiateAiS.total_enemies;
        }
        // isGameOver stays true until a Restart clears it. The isFailAdShown flag keeps the failure ad to
        // one call while this block repeats every frame.
        if (DisplayTimer.isGameOver) {

            if (!isFailAdShown) {
                AdsManager.Instance.LevelFailleddd();
                isFailAdShown = true;
            }
            // The game-over stats come from the same statics as the pause dialog, rewritten every
            // frame while isGameOver stays set.
            killed_enemy.text = "Killed: " + HealthScript.death_counter;
            head_shots.text = "Head Shots:" + HealthScript.head_shots_counter;
            body_shots.text = "Body Shots:" + HealthScript.Body_shots_counter;
            overall_timing.text = "Timing:" + DisplayTimer.timing + " Minutes";

            // Time stays frozen until a Restrat_* handler clears isGameOver and restores
            // timeScale.
            Time.timeScale = 0f;
            Dialog_Over.SetActive(true);
            // Each mode flag enables its own retry button and hides the other three. If more than
            // one flag were true, the last matching block here decides.
            if (MissionSelectAssult.isbombsDisposal) {
                restart_bomb.SetActive(true);
                restart_hostage.SetActive(false);
                restart_levelMode.SetActive(false);
                restart_ZombiesMode.SetActive(false);
            }
            if (MissionSelectAssult.isHostage) {
                restart_bomb.SetActive(false);
                restart_hostage.SetActive(true);
                restart_levelMode.SetActive(false);
                restart_ZombiesMode.SetActive(false);
            }
            if (MissionSelectAssult.isLevelMode) {
                restart_bomb.SetActive(false);
                restart_hostage.SetActive(false);
                restart_levelMode.SetActive(true);
                restart_ZombiesMode.SetActive(false);
            }
            if (MissionSelectAssult.iszombies) {
                restart_bomb.SetActive(false);
                restart_hostage.SetActive(false);
                restart_levelMode.SetActive(false);
                restart_ZombiesMode.SetActive(true);
            }
        }

        // Bomb mode: shows the bomb counter and icon, enables the bomb spawner, and turns off the
        // hostage and zombie spawners every frame.
        if (MissionSelectAssult.isbombsDisposal) {
            insazombies.enabled = false;
            Level_no.text = "LEVEL " + BombSelectionAssult.level;
            Next_hostage.SetActive(false);
            Next_bomb.SetActive(true);
            Next_levelMode.SetActive(false);
            Next_ZombiesMode.SetActive(false);
            // Displayed as "defused/total", for example "1/2" after the first of two bombs.
            bumbs_counter.text = string.Empty + NewBombTrigger.bomb_Counter + "/" + bombsInsantiate.total_bombs;
            both_image_bomb_hostage.GetComponent<Image>().sprite = bomb_image;
            bombsinstiate.enabled = true;
            hosatgaeins.enabled = false;
            // The level clears only when both tallies exactly equal their totals. For level 3 that
            // is 4 kills and 2 bombs.
            if (InsantiateAiS.total_enemies == HealthScript.death_counter && bombsInsantiate.total_bombs == NewBombTrigger.bomb_Counter) {
                killed_enemy2.text = "Killed: " + HealthScript.death_counter;
                head_shots2.text = "Head Shots:" + HealthScript.head_shots_counter;
                body_shots2.text = "Body Shots:" + HealthScript.Body_shots_counter;
                overall_timing2.text = "Timing:" + DisplayTimer.timing + " Minutes";
                Dialog_Cleared.SetActive(true);
                // Zeroing the bomb tally makes this condition false on the following frames. The
                // dialog stays open, since only Next_Bomb hides it.
                NewBombTrigger.bomb_Counter = 0;
                Time.timeScale = 0f;
                // isClearedAdShown limits the completion ad to one call per scene load, even though this
                // check runs every frame.
                if (!isClearedAdShown) {
                    AdsManager.Instance.LevelCompleteee();
                    isClearedAdShown = true;
                }
            }
        }
        // Hostage mode: same layout as bomb mode, but with the rescue counter, the hostage icon
        // and the hostage spawner.
        if (MissionSelectAssult.isHostage) {
            Level_no.text = "LEVEL " + HostageSelectionAssult.level;
            Next_hostage.SetActive(true);
            Next_bomb.SetActive(false);
            Next_levelMode.SetActive(false);
            Next_ZombiesMode.SetActive(false);
            insazombies.enabled = false;
            // Displayed as "rescued/total" from NewRescueHostage.hostage_counter and
            // HostageInsantiate.total_hostages.
            bumbs_counter.text = string.Empty + NewRescueHostage.hostage_counter + "/" + HostageInsantiate.total_hostages;
            both_image_bomb_hostage.GetComponent<Image>().sprite = hostage_image;
            hosatgaeins.enabled = true;
            bombsinstiate.enabled = false;
            // Cleared only when kills equal total_enemies and rescues equal total_hostages at the
            // same time.
            if (InsantiateAiS.total_enemies == HealthScript.death_counter && HostageInsantiate.total_hostages == NewRescueHostage.hostage_counter) {
                killed_enemy2.text = "Killed: " + HealthScript.death_counter;
                head_shots2.text = "Head Shots:" + HealthScript.head_shots_counter;
                body_shots2.text = "Body Shots:" + HealthScript.Body_shots_counter;
                overall_timing2.text = "Timing:" + DisplayTimer.timing + " Minutes";
                Dialog_Cleared.SetActive(true);
                // Resetting the rescue tally stops this block from matching again while the
                // cleared dialog is open.
                NewRescueHostage.hostage_counter = 0;

                Time.timeScale = 0f;
                if (!isClearedAdShown) {
                    AdsManager.Instance.LevelCompleteee();
                    isClearedAdShown = true;
                }
            }
        }
        // Level mode: no bomb or hostage counter, and all three object spawners are disabled,
        // including the zombie one.
        if (MissionSelectAssult.isLevelMode) {
            Level_no.text = "LEVEL " + LevelModeAssult.level;
            Next_hostage.SetActive(false);
            Next_bomb.SetActive(false);
            Next_levelMode.SetActive(true);
            Next_ZombiesMode.SetActive(false);
            // Blanks the counter text and disables the icon's Image component, hiding both while
            // level mode is active.
            bumbs_counter.text = string.Empty;
            both_image_bomb_hostage.GetComponent<Image>().enabled = false;
            hosatgaeins.enabled = false;
            bombsinstiate.enabled = false;
            insazombies.enabled = false;
            // Clears when the HealthScript kill count equals total_enemies. The counter is not
            // reset here, so this block matches every frame until Next_LevelMode zeroes it.
            if (InsantiateAiS.total_enemies == HealthScript.death_counter) {
                killed_enemy2.text = "Killed: " + HealthScript.death_counter;
                head_shots2.text = "Head Shots:" + HealthScript.head_shots_counter;
                body_shots2.text = "Body Shots:" + HealthScript.Body_shots_counter;
                overall_timing2.text = "Timing:" + DisplayTimer.timing + " Minutes";
                Dialog_Cleared.SetActive(true);

                // The timeScale write repeats every frame while the condition holds.
                // isClearedAdShown keeps the ad call below to once per scene load.
                Time.timeScale = 0f;
                if (!isClearedAdShown) {
                    AdsManager.Instance.LevelCompleteee();
                    isClearedAdShown = true;
                }
            }
        }
        // Zombie mode: enables the zombie spawner every frame, disables the bomb and hostage
        // spawners, and hides the counter and icon.
        if (MissionSelectAssult.iszombies) {
            insazombies.enabled = true;
            Level_no.text = "LEVEL " + ZombieSelectionAssult.level;
            Next_hostage.SetActive(false);
            Next_bomb.SetActive(false);
            Next_levelMode.SetActive(false);
            Next_ZombiesMode.SetActive(true);
            bumbs_counter.text = string.Empty;
            both_image_bomb_hostage.GetComponent<Image>().enabled = false;
            hosatgaeins.enabled = false;
            bombsinstiate.enabled = false;
            // Cleared when CharacterDamage's kill count equals total_zombies. Head and body shot
            // figures still come from HealthScript.
            if (InsantiateAiZombies.total_zombies == CharacterDamage.death_counter) {
                killed_enemy2.text = "Killed: " + CharacterDamage.death_counter;
                head_shots2.text = "Head Shots:" + HealthScript.head_shots_counter;
                body_shots2.text = "Body Shots:" + HealthScript.Body_shots_counter;
                overall_timing2.text = "Timing:" + DisplayTimer.timing + " Minutes";
                Dialog_Cleared.SetActive(true);

                Time.timeScale = 0f;
                if (!isClearedAdShown) {
                    AdsManager.Instance.LevelCompleteee();
                    isClearedAdShown = true;
                }
            }
        }

        // The first branch shows "WAVE 1" while both kill counters are 0, then sets isWaveOneShown so it
        // does not retrigger each frame. The branch below shows "WAVE 2" at 4 kills and clears
        // the flag again.
        if ((CharacterDamage.death_counter == 0 && !isWaveOneShown) && (HealthScript.death_counter == 0 && !isWaveOneShown)) {
            wave_text.gameObject.SetActive(true);
            wave_text.text = "WAVE 1";
            wave_text.gameObject.GetComponent<Animator>().SetTrigger("waves");
            isWaveOneShown = true;
        }
        // While the banner is visible, a new 12-second TextFlae call is queued every frame. The
        // earliest one to fire hides it about 12 seconds after it appeared.
        if (wave_text.gameObject.activeSelf) {
            Invoke("TextFlae", 12f);
        }
        // Fires once per wave cycle: at 4 kills it shows "WAVE 2" and clears isWaveOneShown, which
        // stops this branch from matching again. Once a retry zeroes both counters, "WAVE 1" can
        // show again.
        if ((CharacterDamage.death_counter == 4 && isWaveOneShown) || (HealthScript.death_counter == 4 && isWaveOneShown)) {
            wave_text.gameObject.SetActive(true);
            wave_text.gameObject.GetComponent<Animator>().SetTrigger("waves");
            wave_text.text = "WAVE 2";
            isWaveOneShown = false;
        }

    }
    /// <summary>
    /// Queued from Update, and hides the wave banner when it fires.
    /// </summary>
    void TextFlae() {
        wave_text.gameObject.SetActive(false);
    }
}
