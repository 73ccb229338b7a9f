/*
 * Runs the in-match flow for four mission modes: enemy level mode, zombies, hostage rescue and
 * bomb defusal, selected by static flags on MissionSelectJungle. Update polls static counters
 * owned by other classes every frame, such as kill counts, the bomb and hostage counts and
 * DisplayTimer.isGameOver. It refreshes the HUD, switches the spawner components for the active
 * mode, and freezes time behind the cleared or game-over dialog. The Next_* and Restrat_* handlers
 * write the new level's targets and timer minutes into those statics, reset the counters and set
 * Time.timeScale back to 1, so play continues in the same scene. The joystick layout and unlocked
 * level progress are kept in PlayerPrefs.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Holds only inspector references and a few per-scene flags. Level numbers, counters and spawn
/// targets are statics on other classes, so they survive across Next and restart calls and are
/// shared with the spawners and damage scripts.
/// </summary>
public class InGameBank : MonoBehaviour
{
    /// <summary>
    /// Next_Hosatge and Next_Bomb show this object, and Next_LevelMode and Next_Zombies hide it.
    /// Nothing else in this class touches it.
    /// </summary>
    public GameObject Host_bomb_bk;
    /// <summary>
    /// Briefing panel. Each Next method activates it, fires its "desc" animator trigger and
    /// schedules calltoext to hide it 7 seconds later. des_text is the label that receives the
    /// mission goal.
    /// </summary>
    public GameObject desc_text;
    public Text des_text;
    /// <summary>
    /// Latch for the wave banner in Update. While it is false, WAVE 1 may fire. Once WAVE 1 has
    /// fired it is true, and WAVE 2 may fire at 4 kills. Each banner flips it.
    /// </summary>
    bool isWaveOneShown;
    /// <summary>
    /// Wave banner that Update shows with the "waves" animator trigger and TextFlae hides.
    /// </summary>
    public  Text wave_text;
    /// <summary>
    /// One Next button per mode. Start hides all four, and every frame Update activates only the
    /// one that matches the current MissionSelectJungle flag.
    /// </summary>
    public  GameObject Next_hostage;
    public GameObject Next_bomb;
    public GameObject Next_levelMode;
    public GameObject Next_ZombiesMode;

    /// <summary>
    /// Restart buttons on the game-over dialog. Update's game-over branch activates one of them for
    /// the active mode.
    /// </summary>
    public GameObject restart_hostage;
    public GameObject restart_bomb;
    public GameObject restart_levelMode;
    public GameObject restart_ZombiesMode;

    /// <summary>
    /// Spawner components. Update switches the first three on or off every frame according to the
    /// mode. INSATIATEAIS is switched only in Awake.
    /// </summary>
    public bombsInsantiate bombsinstiate;
    public HostageInsantiate hosatgaeins;
    public InsantiateAiZombies insazombies;
    public InsantiateAiS INSATIATEAIS;

    /// <summary>
    /// Progress label (done/total) shared by bomb and hostage modes. Update blanks it in level and
    /// zombie modes.
    /// </summary>
    public Text bumbs_counter;
    public Sprite bomb_image;
    public Sprite hostage_image;
    /// <summary>
    /// Icon next to bumbs_counter. Update swaps its sprite between bomb_image and hostage_image,
    /// and disables its Image component in level and zombie modes.
    /// </summary>
    public GameObject both_image_bomb_hostage;
    public GameObject Pause_dialog;
    /// <summary>
    /// delayMap enables this one second after Start.
    /// </summary>
    public MapCanvasController map_controller;
    public static int gold;
    /// <summary>
    /// Start hides both dialogs. Update shows Dialog_Over on game over and Dialog_Cleared when the
    /// goal is met. Restrat methods hide Dialog_Over and Next methods hide Dialog_Cleared.
    /// </summary>
    public GameObject Dialog_Over, Dialog_Cleared;
    /// <summary>
    /// Kill progress as killed/total, rewritten every frame from the counter of the active mode.
    /// </summary>
    public Text death_text;
    public Text coinz;
    public Text Level_no;
    /// <summary>
    /// Start writes this inspector value to the "scores" PlayerPrefs key without calling Save.
    /// </summary>
    public int scores;
    /// <summary>
    /// Per-scene latches that make each ad call happen once: isFailAdShown for the fail ad and
    /// isClearedAdShown for the completion ad. Only Start sets them back to false.
    /// </summary>
    bool isFailAdShown, isClearedAdShown;

    /// <summary>
    /// Stat labels come in three sets: the _p set is filled on pause, the unsuffixed set on game
    /// over, and the 2 set when a level is cleared. All three read the same TacticalAI counters and
    /// DisplayTimer.timing.
    /// </summary>
    public Text killed_enemy_p, head_shots_p, body_shots_p, overall_timing_p, killed_enemy, head_shots, body_shots, overall_timing;
    public Text killed_enemy2, head_shots2, body_shots2, overall_timing2;
    /// <summary>
    /// Joy_Settings reads its isOn state: on selects static controls and off selects dynamic ones.
    /// </summary>
    public Toggle togglebtn;
    /// <summary>
    /// Static and dynamic variants of the move joystick and look pad. After Start or Joy_Settings,
    /// one member of each pair is active and the other is inactive.
    /// </summary>
    public GameObject joy_static, joy_dynamic, lookPad_static, lookPad_Dynamic;
    public Text joystick_check_label; 

    #region buttons------------

    /// <summary>
    /// Toggle handler. It stores the choice as "YES" or "NO" under "joyS" and saves at once, then
    /// shows the matching joystick and look-pad pair and hides the other pair. Start reads the same
    /// key, so the choice carries into later sessions.
    /// </summary>
    public void Joy_Settings()
    {
        
        if (togglebtn.isOn == true)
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
    /// Restores the joystick layout from "joyS", then puts the scene into its playing state. Every
    /// Next button, the pause dialog and both result dialogs are hidden, the ad latches are cleared
    /// and both kill counters are zeroed, so Update neither shows a stale result nor counts kills
    /// from an earlier level.
    /// </summary>
    void Start()
    {
        isWaveOneShown = false;
        // Only the exact string "YES" selects the static pair. A missing key or any other stored
        // value falls through to the dynamic pair.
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
        // On its first frame, Update re-activates the button for the current mode.
        Next_hostage.SetActive(false);
        Next_bomb.SetActive(false);
        Next_levelMode.SetActive(false);
        Next_ZombiesMode.SetActive(false);
        Pause_dialog.SetActive(false);
        isClearedAdShown = false;
        isFailAdShown = false;
        // Together with isWaveOneShown being false, zeroing both counters lets the WAVE 1 check in
        // Update fire on the first frame.
        CharacterDamage.death_counter = 0;
        TacticalAI.HealthScript.death_counter = 0;
        PlayerPrefs.SetInt("scores", scores);
        Dialog_Over.SetActive(false);
        Dialog_Cleared.SetActive(false);
        // Enables the map controller one second after Start instead of immediately.
        Invoke("delayMap", 1f);
    }
    #endregion
    #region Restart_buttons
    /// <summary>
    /// Game-over restart for level mode. It clears the game-over flag, refills health, zeroes both
    /// kill counters and rewrites the enemy target and timer for the current level. It does not
    /// change the level number or reload the scene.
    /// </summary>
    public void Restrat_levelMode()
    {
        DisplayTimer.isGameOver = false;
        FPSPlayer.curr_health = 100;

        CharacterDamage.death_counter = 0;
        TacticalAI.HealthScript.death_counter = 0;


        // Level table for level mode. The blocks are not exclusive: every block whose threshold is
        // met runs in order, and the last match wins. The level 9 block is checked last, so
        // level 9 ends with 9 enemies and 5 minutes. Level 8 gives 9 enemies and 6
        // minutes. Level 1 has its own block with 2 enemies and 2 minutes.
        if (LevelModeJungle.level == 1)
        {
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 2;
            DisplayTimer.another_timing = DisplayTimer.minutes = 2;
        }
        // A level below 1 matches no block and leaves the previous targets and minutes in place.
        if (LevelModeJungle.level >= 2)
        {
            // total_enemies is the kill target checked in Update and SpawnCount is the spawn number.
            // They are always assigned the same value so the level can be finished.
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 3;
            DisplayTimer.another_timing = DisplayTimer.minutes = 2;
        }

        if (LevelModeJungle.level >= 3)
        {
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 4;
            DisplayTimer.another_timing = DisplayTimer.minutes = 3;

        }

        if (LevelModeJungle.level >= 4)
        {
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 5;
            DisplayTimer.another_timing = DisplayTimer.minutes = 4;

        }

        if (LevelModeJungle.level >= 5)
        {
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 6;
            DisplayTimer.another_timing = DisplayTimer.minutes = 5;

        }
        if (LevelModeJungle.level >= 6)
        {
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 7;
            DisplayTimer.another_timing = DisplayTimer.minutes = 5;

        }
        if (LevelModeJungle.level >= 7)
        {
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 8;
            DisplayTimer.another_timing = DisplayTimer.minutes = 5;

        }
        if (LevelModeJungle.level >= 8)
        {
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 9;
            DisplayTimer.another_timing = DisplayTimer.minutes = 6;

        }
        if (LevelModeJungle.level >= 10)
        {
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 10;
            DisplayTimer.another_timing = DisplayTimer.minutes = 8;

        }
        if (LevelModeJungle.level >= 11)
        {
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 11;
            DisplayTimer.another_timing = DisplayTimer.minutes = 8;

        }
        // Traced for level 12: the blocks for 2 to 8, 10, 11 and 12 run, so it ends with 11
        // enemies and 7 minutes. Level 13 gives 12 enemies and 3 minutes, and level 14 gives 13
        // and 2.
        if (LevelModeJungle.level >= 12)
        {
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 11;
            DisplayTimer.another_timing = DisplayTimer.minutes = 7;

        }
        if (LevelModeJungle.level >= 13)
        {
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 12;
            DisplayTimer.another_timing = DisplayTimer.minutes = 3;

        }
        if (LevelModeJungle.level >= 14)
        {
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 13;
            DisplayTimer.another_timing = DisplayTimer.minutes = 2;

        }
        // Every level from 15 up ends here with 15 enemies and 4 minutes, because no later block
        // matches those levels.
        if (LevelModeJungle.level >= 15)
        {
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 15;
            DisplayTimer.another_timing = DisplayTimer.minutes = 4;

        }
        // Being last, this block overrides the results of every earlier block for level 9.
        if (LevelModeJungle.level == 9)
        {
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 9;
            DisplayTimer.another_timing = DisplayTimer.minutes = 5;

        }

        // isGameOver is already false, so Update's game-over branch will not freeze time again on
        // the next frame.
        Time.timeScale = 1;
        Dialog_Over.SetActive(false);
    }

    /// <summary>
    /// Zombie-mode restart. It follows the same steps as Restrat_levelMode but is keyed on
    /// ZombieSelectionJungle.level and writes the zombie targets. It zeroes only
    /// CharacterDamage.death_counter, which is the counter that the zombie clear check and
    /// death_text read.
    /// </summary>
    public void Restrat_Zombie()
    {
        DisplayTimer.isGameOver = false;
        FPSPlayer.curr_health = 100;

        CharacterDamage.death_counter = 0;


        // Same cascade as level mode, applied to the zombie spawner. Level 9 ends at 9
        // zombies and 5 minutes because the level 9 block runs last.
        if (ZombieSelectionJungle.level == 1)
        {
            InsantiateAiZombies.total_zombies = InsantiateAiZombies.SpawnCount = 2;
            DisplayTimer.another_timing = DisplayTimer.minutes = 2;
        }
        if (ZombieSelectionJungle.level >= 2)
        {
            InsantiateAiZombies.total_zombies = InsantiateAiZombies.SpawnCount = 3;
            DisplayTimer.another_timing = DisplayTimer.minutes = 2;
        }

        if (ZombieSelectionJungle.level >= 3)
        {
            InsantiateAiZombies.total_zombies = InsantiateAiZombies.SpawnCount = 4;
            DisplayTimer.another_timing = DisplayTimer.minutes = 3;

        }

        if (ZombieSelectionJungle.level >= 4)
        {
            InsantiateAiZombies.total_zombies = InsantiateAiZombies.SpawnCount = 5;
            DisplayTimer.another_timing = DisplayTimer.minutes = 4;

        }

        if (ZombieSelectionJungle.level >= 5)
        {
            InsantiateAiZombies.total_zombies = InsantiateAiZombies.SpawnCount = 6;
            DisplayTimer.another_timing = DisplayTimer.minutes = 5;

        }
        if (ZombieSelectionJungle.level >= 6)
        {
            InsantiateAiZombies.total_zombies = InsantiateAiZombies.SpawnCount = 7;
            DisplayTimer.another_timing = DisplayTimer.minutes = 5;

        }
        if (ZombieSelectionJungle.level >= 7)
        {
            InsantiateAiZombies.total_zombies = InsantiateAiZombies.SpawnCount = 8;
            DisplayTimer.another_timing = DisplayTimer.minutes = 5;

        }
        if (ZombieSelectionJungle.level >= 8)
        {
            InsantiateAiZombies.total_zombies = InsantiateAiZombies.SpawnCount = 9;
            DisplayTimer.another_timing = DisplayTimer.minutes = 6;

        }
        // Example: level 11 passes every block from 2 to 11 except the level 9 block, and ends at
        // 11 zombies and 8 minutes.
        if (ZombieSelectionJungle.level >= 10)
        {
            InsantiateAiZombies.total_zombies = InsantiateAiZombies.SpawnCount = 10;
            DisplayTimer.another_timing = DisplayTimer.minutes = 8;

        }
        if (ZombieSelectionJungle.level >= 11)
        {
            InsantiateAiZombies.total_zombies = InsantiateAiZombies.SpawnCount = 11;
            DisplayTimer.another_timing = DisplayTimer.minutes = 8;

        }
        if (ZombieSelectionJungle.level >= 12)
        {
            InsantiateAiZombies.total_zombies = InsantiateAiZombies.SpawnCount = 11;
            DisplayTimer.another_timing = DisplayTimer.minutes = 7;

        }
        if (ZombieSelectionJungle.level >= 13)
        {
            InsantiateAiZombies.total_zombies = InsantiateAiZombies.SpawnCount = 12;
            DisplayTimer.another_timing = DisplayTimer.minutes = 3;

        }
        if (ZombieSelectionJungle.level >= 14)
        {
            InsantiateAiZombies.total_zombies = InsantiateAiZombies.SpawnCount = 13;
            DisplayTimer.another_timing = DisplayTimer.minutes = 2;

        }
        // Levels 15 and above end here with 15 zombies and 4 minutes.
        if (ZombieSelectionJungle.level >= 15)
        {
            InsantiateAiZombies.total_zombies = InsantiateAiZombies.SpawnCount = 15;
            DisplayTimer.another_timing = DisplayTimer.minutes = 4;

        }
        if (ZombieSelectionJungle.level == 9)
        {
            InsantiateAiZombies.total_zombies = InsantiateAiZombies.SpawnCount = 9;
            DisplayTimer.another_timing = DisplayTimer.minutes = 5;

        }

        Time.timeScale = 1;
        Dialog_Over.SetActive(false);
    }



    /// <summary>
    /// Hostage-mode restart. It resets the rescued-hostage count and the TacticalAI kill count,
    /// then writes three targets per level: hostages, enemies and minutes. Each spawner's total and
    /// SpawnCount receive the same number, and Update clears the level only when the counters equal
    /// the totals exactly.
    /// </summary>
    public void Restrat_Rescue()
    {
        DisplayTimer.isGameOver = false;
        FPSPlayer.curr_health = 100;

        NewRescueHostage.hostage_counter = 0;
        TacticalAI.HealthScript.death_counter = 0;
        // Hostage table. Each matching block sets the hostages, the AI enemy count and the timer.
        // For level 9 the final block gives 5 hostages, 9 enemies and 5 minutes. Example:
        // level 8 gives 4 hostages, 9 enemies and 6 minutes.
        if (HostageSelectionJungle.level == 1)
        {
            HostageInsantiate.total_hostages = HostageInsantiate.SpawnCount = 1;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 2;
            DisplayTimer.another_timing = DisplayTimer.minutes = 2;
        }
        if (HostageSelectionJungle.level >= 2)
        {
            HostageInsantiate.total_hostages = HostageInsantiate.SpawnCount = 1;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 3;
            DisplayTimer.another_timing = DisplayTimer.minutes = 2;
        }

        if (HostageSelectionJungle.level >= 3)
        {
            HostageInsantiate.total_hostages = HostageInsantiate.SpawnCount = 2;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 4;
            DisplayTimer.another_timing = DisplayTimer.minutes = 3;

        }

        if (HostageSelectionJungle.level >= 4)
        {
            HostageInsantiate.total_hostages = HostageInsantiate.SpawnCount = 2;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 5;
            DisplayTimer.another_timing = DisplayTimer.minutes = 4;

        }

        if (HostageSelectionJungle.level >= 5)
        {
            HostageInsantiate.total_hostages = HostageInsantiate.SpawnCount = 3;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 6;
            DisplayTimer.another_timing = DisplayTimer.minutes = 5;

        }
        if (HostageSelectionJungle.level >= 6)
        {
            HostageInsantiate.total_hostages = HostageInsantiate.SpawnCount = 3;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 7;
            DisplayTimer.another_timing = DisplayTimer.minutes = 5;

        }
        if (HostageSelectionJungle.level >= 7)
        {
            HostageInsantiate.total_hostages = HostageInsantiate.SpawnCount = 4;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 8;
            DisplayTimer.another_timing = DisplayTimer.minutes = 5;

        }
        if (HostageSelectionJungle.level >= 8)
        {
            HostageInsantiate.total_hostages = HostageInsantiate.SpawnCount = 4;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 9;
            DisplayTimer.another_timing = DisplayTimer.minutes = 6;

        }
        if (HostageSelectionJungle.level >= 10)
        {
            HostageInsantiate.total_hostages = HostageInsantiate.SpawnCount = 4;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 10;
            DisplayTimer.another_timing = DisplayTimer.minutes = 8;

        }
        if (HostageSelectionJungle.level >= 11)
        {
            HostageInsantiate.total_hostages = HostageInsantiate.SpawnCount = 5;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 11;
            DisplayTimer.another_timing = DisplayTimer.minutes = 8;

        }
        // Hostage counts do not rise steadily. Level 11 sets 5, level 12 drops back to 4, and
        // level 13 returns to 5.
        if (HostageSelectionJungle.level >= 12)
        {
            HostageInsantiate.total_hostages = HostageInsantiate.SpawnCount = 4;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 11;
            DisplayTimer.another_timing = DisplayTimer.minutes = 7;

        }
        if (HostageSelectionJungle.level >= 13)
        {
            HostageInsantiate.total_hostages = HostageInsantiate.SpawnCount = 5;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 12;
            DisplayTimer.another_timing = DisplayTimer.minutes = 3;

        }
        if (HostageSelectionJungle.level >= 14)
        {
            HostageInsantiate.total_hostages = HostageInsantiate.SpawnCount = 5;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 13;
            DisplayTimer.another_timing = DisplayTimer.minutes = 2;

        }
        // From level 15 up, the hostage count becomes 12, with 15 enemies and 4 minutes.
        if (HostageSelectionJungle.level >= 15)
        {
            HostageInsantiate.total_hostages = HostageInsantiate.SpawnCount = 12;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 15;
            DisplayTimer.another_timing = DisplayTimer.minutes = 4;

        }
        if (HostageSelectionJungle.level == 9)
        {
            HostageInsantiate.total_hostages = HostageInsantiate.SpawnCount = 5;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 9;
            DisplayTimer.another_timing = DisplayTimer.minutes = 5;

        }

        Time.timeScale = 1;

        Dialog_Over.SetActive(false);
    }




    /// <summary>
    /// Bomb-mode restart. It resets the defused-bomb counter and the TacticalAI kill count, then
    /// writes bombs, enemies and minutes by BombSelectionJungle.level, using the same numbers as
    /// the hostage table.
    /// </summary>
    public void Restrat_Defuse()
    {
        DisplayTimer.isGameOver = false;
        FPSPlayer.curr_health = 100;
        NewBombTrigger.bomb_Counter = 0;
        TacticalAI.HealthScript.death_counter = 0;
        // Bomb table, mirroring the hostage table: bombs, AI enemies and minutes per level. The
        // final level 9 block sets 5 bombs, 9 enemies and 5 minutes for level 9.
        if (BombSelectionJungle.level == 1)
        {
            bombsInsantiate.total_bombs = bombsInsantiate.SpawnCount = 1;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 2;
            DisplayTimer.another_timing = DisplayTimer.minutes = 2;
        }
        if (BombSelectionJungle.level >= 2)
        {
            bombsInsantiate.total_bombs = bombsInsantiate.SpawnCount = 1;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 3;
            DisplayTimer.another_timing = DisplayTimer.minutes = 2;
        }

        if (BombSelectionJungle.level >= 3)
        {
            bombsInsantiate.total_bombs = bombsInsantiate.SpawnCount = 2;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 4;
            DisplayTimer.another_timing = DisplayTimer.minutes = 3;

        }

        if (BombSelectionJungle.level >= 4)
        {
            bombsInsantiate.total_bombs = bombsInsantiate.SpawnCount = 2;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 5;
            DisplayTimer.another_timing = DisplayTimer.minutes = 4;

        }

        if (BombSelectionJungle.level >= 5)
        {
            bombsInsantiate.total_bombs = bombsInsantiate.SpawnCount = 3;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 6;
            DisplayTimer.another_timing = DisplayTimer.minutes = 5;

        }
        if (BombSelectionJungle.level >= 6)
        {
            bombsInsantiate.total_bombs = bombsInsantiate.SpawnCount = 3;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 7;
            DisplayTimer.another_timing = DisplayTimer.minutes = 5;

        }
        if (BombSelectionJungle.level >= 7)
        {
            bombsInsantiate.total_bombs = bombsInsantiate.SpawnCount = 4;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 8;
            DisplayTimer.another_timing = DisplayTimer.minutes = 5;

        }
        // Level 8 ends here with 4 bombs, 9 enemies and 6 minutes, since the blocks for 10 and up
        // do not match it.
        if (BombSelectionJungle.level >= 8)
        {
            bombsInsantiate.total_bombs = bombsInsantiate.SpawnCount = 4;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 9;
            DisplayTimer.another_timing = DisplayTimer.minutes = 6;

        }
        if (BombSelectionJungle.level >= 10)
        {
            bombsInsantiate.total_bombs = bombsInsantiate.SpawnCount = 4;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 10;
            DisplayTimer.another_timing = DisplayTimer.minutes = 8;

        }
        if (BombSelectionJungle.level >= 11)
        {
            bombsInsantiate.total_bombs = bombsInsantiate.SpawnCount = 5;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 11;
            DisplayTimer.another_timing = DisplayTimer.minutes = 8;

        }
        if (BombSelectionJungle.level >= 12)
        {
            bombsInsantiate.total_bombs = bombsInsantiate.SpawnCount = 4;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 11;
            DisplayTimer.another_timing = DisplayTimer.minutes = 7;

        }
        if (BombSelectionJungle.level >= 13)
        {
            bombsInsantiate.total_bombs = bombsInsantiate.SpawnCount = 5;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 12;
            DisplayTimer.another_timing = DisplayTimer.minutes = 3;

        }
        if (BombSelectionJungle.level >= 14)
        {
            bombsInsantiate.total_bombs = bombsInsantiate.SpawnCount = 5;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 13;
            DisplayTimer.another_timing = DisplayTimer.minutes = 2;

        }
        if (BombSelectionJungle.level >= 15)
        {
            bombsInsantiate.total_bombs = bombsInsantiate.SpawnCount = 12;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 15;
            DisplayTimer.another_timing = DisplayTimer.minutes = 4;

        }
        if (BombSelectionJungle.level == 9)
        {
            bombsInsantiate.total_bombs = bombsInsantiate.SpawnCount = 5;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 9;
            DisplayTimer.another_timing = DisplayTimer.minutes = 5;

        }

        Dialog_Over.SetActive(false);
        Time.timeScale = 1;
    }
    #endregion

    #region Pause_buttons


    /// <summary>
    /// Undoes Pause_button or the Escape pause in Update by setting time back to 1 and hiding the
    /// pause dialog. The stat labels keep their values.
    /// </summary>
    public void Resume_Pause()
    {
        Time.timeScale = 1;
        Pause_dialog.SetActive(false);
    }




    /// <summary>
    /// Pause button handler. It notifies AdsManager first, fills the _p stat labels with the
    /// current kill, shot and timing values, then freezes time and shows the pause dialog. The
    /// Escape path in Update does the same without the ad call.
    /// </summary>
    public void Pause_button()
    {
        AdsManager.Instance.LevelPauseddd();
        killed_enemy_p.text = "Killed: "+TacticalAI.HealthScript.death_counter;
        head_shots_p.text ="Head Shots:"+ TacticalAI.HealthScript.head_shots_counter;
        body_shots_p.text="Body Shots:"+ TacticalAI.HealthScript.Body_shots_counter;
        overall_timing_p.text="Timing:"+DisplayTimer.timing+" Minutes";



        Time.timeScale = 0f;

        Pause_dialog.SetActive(true);
    }

    #endregion
    /// <summary>
    /// Start calls this through Invoke one second in, and it turns on the map controller component.
    /// </summary>
    void delayMap()
    {
        map_controller.enabled = true;
    }
    #region GameEvents

    /// <summary>
    /// Coroutine that waits 4 seconds, then fills the cleared-dialog stats, shows Dialog_Cleared,
    /// freezes time and zeroes the TacticalAI kill counter. WaitForSeconds counts scaled time, so
    /// the wait does not finish while Time.timeScale is 0.
    /// </summary>
    IEnumerator DelayGameCleare()
    {


        yield return new WaitForSeconds(4f);

        killed_enemy2.text = "Killed: " + TacticalAI.HealthScript.death_counter;
        head_shots2.text = "Head Shots:" + TacticalAI.HealthScript.head_shots_counter;
        body_shots2.text = "Body Shots:" + TacticalAI.HealthScript.Body_shots_counter;
        overall_timing2.text = "Timing:" + DisplayTimer.timing + " Minutes";
        Dialog_Cleared.SetActive(true);
        Time.timeScale = 0;
        // After this zeroing, a level-mode clear check in Update with a nonzero target no longer
        // matches on later frames.
        TacticalAI.HealthScript.death_counter = 0;
    }
    #endregion




    #region Next_buttons


    /// <summary>
    /// Cleared-dialog handler for level mode. It advances LevelModeJungle.level, raises the saved
    /// unlock if needed, resets kills and applies the level table. It then resumes time and shows
    /// the 7-second briefing with the new kill target.
    /// </summary>
    public void Next_LevelMode()
    {
        Host_bomb_bk.SetActive(false);
        // Health is only raised here, never lowered. The Restrat methods set it to 100
        // unconditionally.
        if (FPSPlayer.curr_health < 100)
        {
            FPSPlayer.curr_health = 100;
        }
        // The saved unlock moves only when the player is at or past it. Example: "levelJungle"
        // holds 5 and the player clears level 3, so the level becomes 4 and the key stays 5.
        // Clearing level 5 makes the level 6 and stores 6. An absent key reads as 0, so it is
        // stored on the first clear.
        if (LevelModeJungle.level >= PlayerPrefs.GetInt("levelJungle"))
        {
            LevelModeJungle.level++;
            PlayerPrefs.SetInt("levelJungle", LevelModeJungle.level);
            PlayerPrefs.Save();
        }
        else
        {
            LevelModeJungle.level++;
        }

        CharacterDamage.death_counter = 0;
        TacticalAI.HealthScript.death_counter = 0;

        // There is no level 1 block here, because after the increment the level is at least 2
        // whenever it started at 1 or more. The values match the Restrat_levelMode table block for
        // block, so a restart and a Next to the same level give the same targets.
        if (LevelModeJungle.level >= 2)
        {
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 3;
            DisplayTimer.another_timing = DisplayTimer.minutes = 2;
        }

        if (LevelModeJungle.level >= 3)
        {
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 4;
            DisplayTimer.another_timing = DisplayTimer.minutes = 3;

        }

        if (LevelModeJungle.level >= 4)
        {
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 5;
            DisplayTimer.another_timing = DisplayTimer.minutes = 4;

        }

        if (LevelModeJungle.level >= 5)
        {
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 6;
            DisplayTimer.another_timing = DisplayTimer.minutes = 5;

        }
        if (LevelModeJungle.level >= 6)
        {
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 7;
            DisplayTimer.another_timing = DisplayTimer.minutes = 5;

        }
        if (LevelModeJungle.level >= 7)
        {
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 8;
            DisplayTimer.another_timing = DisplayTimer.minutes = 5;

        }
        if (LevelModeJungle.level >= 8)
        {
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 9;
            DisplayTimer.another_timing = DisplayTimer.minutes = 6;

        }
        if (LevelModeJungle.level >= 10)
        {
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 10;
            DisplayTimer.another_timing = DisplayTimer.minutes = 8;

        }
        if (LevelModeJungle.level >= 11)
        {
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 11;
            DisplayTimer.another_timing = DisplayTimer.minutes = 8;

        }
        if (LevelModeJungle.level >= 12)
        {
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 11;
            DisplayTimer.another_timing = DisplayTimer.minutes = 7;

        }
        if (LevelModeJungle.level >= 13)
        {
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 12;
            DisplayTimer.another_timing = DisplayTimer.minutes = 3;

        }
        if (LevelModeJungle.level >= 14)
        {
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 13;
            DisplayTimer.another_timing = DisplayTimer.minutes = 2;

        }
        if (LevelModeJungle.level >= 15)
        {
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 15;
            DisplayTimer.another_timing = DisplayTimer.minutes = 4;

        }
        // As in the restart table, this last block gives level 9 9 enemies and 5 minutes,
        // replacing the 6 minutes set by the level 8 block.
        if (LevelModeJungle.level == 9)
        {
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 9;
            DisplayTimer.another_timing = DisplayTimer.minutes = 5;

        }

        Time.timeScale = 1;

        Dialog_Cleared.SetActive(false);
        // The briefing appears after time resumes, and calltoext hides it 7 seconds later.
        desc_text.SetActive(true);
        desc_text.GetComponent<Animator>().SetTrigger("desc");
        // Reads total_enemies after the table has run, so level 4 shows "Kill 5 Enemy".
        des_text.text = "Kill " + InsantiateAiS.total_enemies + " Enemy";
        Invoke("calltoext", 7f);
    }



    /// <summary>
    /// Same flow as Next_LevelMode for zombie mode. Progress is tracked in the "ZombieJungle" key,
    /// and only CharacterDamage.death_counter, the zombie kill counter, is zeroed.
    /// </summary>
    public void Next_Zombies()
    {
        Host_bomb_bk.SetActive(false);
        if (FPSPlayer.curr_health < 100)
        {
            FPSPlayer.curr_health = 100;
        }
        // Example: with "ZombieJungle" at 2 and the current level at 2, the level becomes 3 and 3
        // is stored.
        if (ZombieSelectionJungle.level >= PlayerPrefs.GetInt("ZombieJungle"))
        {
            ZombieSelectionJungle.level++;
            PlayerPrefs.SetInt("ZombieJungle", ZombieSelectionJungle.level);
            PlayerPrefs.Save();
        }
        else
        {
            ZombieSelectionJungle.level++;
        }

        CharacterDamage.death_counter = 0;


        // The table values are identical to Restrat_Zombie, and level 9 is again overridden by the
        // final block.
        if (ZombieSelectionJungle.level >= 2)
        {
            InsantiateAiZombies.total_zombies = InsantiateAiZombies.SpawnCount = 3;
            DisplayTimer.another_timing = DisplayTimer.minutes = 2;
        }

        if (ZombieSelectionJungle.level >= 3)
        {
            InsantiateAiZombies.total_zombies = InsantiateAiZombies.SpawnCount = 4;
            DisplayTimer.another_timing = DisplayTimer.minutes = 3;

        }

        if (ZombieSelectionJungle.level >= 4)
        {
            InsantiateAiZombies.total_zombies = InsantiateAiZombies.SpawnCount = 5;
            DisplayTimer.another_timing = DisplayTimer.minutes = 4;

        }

        if (ZombieSelectionJungle.level >= 5)
        {
            InsantiateAiZombies.total_zombies = InsantiateAiZombies.SpawnCount = 6;
            DisplayTimer.another_timing = DisplayTimer.minutes = 5;

        }
        if (ZombieSelectionJungle.level >= 6)
        {
            InsantiateAiZombies.total_zombies = InsantiateAiZombies.SpawnCount = 7;
            DisplayTimer.another_timing = DisplayTimer.minutes = 5;

        }
        if (ZombieSelectionJungle.level >= 7)
        {
            InsantiateAiZombies.total_zombies = InsantiateAiZombies.SpawnCount = 8;
            DisplayTimer.another_timing = DisplayTimer.minutes = 5;

        }
        if (ZombieSelectionJungle.level >= 8)
        {
            InsantiateAiZombies.total_zombies = InsantiateAiZombies.SpawnCount = 9;
            DisplayTimer.another_timing = DisplayTimer.minutes = 6;

        }
        if (ZombieSelectionJungle.level >= 10)
        {
            InsantiateAiZombies.total_zombies = InsantiateAiZombies.SpawnCount = 10;
            DisplayTimer.another_timing = DisplayTimer.minutes = 8;

        }
        if (ZombieSelectionJungle.level >= 11)
        {
            InsantiateAiZombies.total_zombies = InsantiateAiZombies.SpawnCount = 11;
            DisplayTimer.another_timing = DisplayTimer.minutes = 8;

        }
        if (ZombieSelectionJungle.level >= 12)
        {
            InsantiateAiZombies.total_zombies = InsantiateAiZombies.SpawnCount = 11;
            DisplayTimer.another_timing = DisplayTimer.minutes = 7;

        }
        if (ZombieSelectionJungle.level >= 13)
        {
            InsantiateAiZombies.total_zombies = InsantiateAiZombies.SpawnCount = 12;
            DisplayTimer.another_timing = DisplayTimer.minutes = 3;

        }
        if (ZombieSelectionJungle.level >= 14)
        {
            InsantiateAiZombies.total_zombies = InsantiateAiZombies.SpawnCount = 13;
            DisplayTimer.another_timing = DisplayTimer.minutes = 2;

        }
        if (ZombieSelectionJungle.level >= 15)
        {
            InsantiateAiZombies.total_zombies = InsantiateAiZombies.SpawnCount = 15;
            DisplayTimer.another_timing = DisplayTimer.minutes = 4;

        }
        if (ZombieSelectionJungle.level == 9)
        {
            InsantiateAiZombies.total_zombies = InsantiateAiZombies.SpawnCount = 9;
            DisplayTimer.another_timing = DisplayTimer.minutes = 5;

        }

        Time.timeScale = 1;

        Dialog_Cleared.SetActive(false);
        desc_text.SetActive(true);
        desc_text.GetComponent<Animator>().SetTrigger("desc");
        // The zombie briefing reads SpawnCount. It always equals total_zombies after the table
        // above.
        des_text.text = "Kill " + InsantiateAiZombies.SpawnCount + " Zombies";
        Invoke("calltoext", 7f);
    }

    /// <summary>
    /// Hostage-mode next level. It shows Host_bomb_bk, advances HostageSelectionJungle.level with
    /// the "HostageJungle" unlock rule, zeroes the TacticalAI kill counter and
    /// NewBombTrigger.bomb_Counter, applies the hostage table and briefs the player.
    /// NewRescueHostage.hostage_counter is not touched here; Update zeroes it when the level is
    /// cleared.
    /// </summary>
    public void Next_Hosatge()
    {
        Host_bomb_bk.SetActive(true);
        if (FPSPlayer.curr_health < 100)
        {
            FPSPlayer.curr_health = 100;
        }
        if (HostageSelectionJungle.level >= PlayerPrefs.GetInt("HostageJungle"))
        {
            HostageSelectionJungle.level++;
            PlayerPrefs.SetInt("HostageJungle", HostageSelectionJungle.level);
            PlayerPrefs.Save();
        }
        else
        {
            HostageSelectionJungle.level++;
        }

        NewBombTrigger.bomb_Counter = 0;
        TacticalAI.HealthScript.death_counter = 0;

        // Example: level 7 runs the blocks from 2 to 7 and ends with 4 hostages, 8 enemies and 5
        // minutes.
        if (HostageSelectionJungle.level >= 2)
        {
            HostageInsantiate.total_hostages = HostageInsantiate.SpawnCount = 1;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 3;
            DisplayTimer.another_timing = DisplayTimer.minutes = 2;
        }

        if (HostageSelectionJungle.level >= 3)
        {
            HostageInsantiate.total_hostages = HostageInsantiate.SpawnCount = 2;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 4;
            DisplayTimer.another_timing = DisplayTimer.minutes = 3;

        }

        if (HostageSelectionJungle.level >= 4)
        {
            HostageInsantiate.total_hostages = HostageInsantiate.SpawnCount = 2;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 5;
            DisplayTimer.another_timing = DisplayTimer.minutes = 4;

        }

        if (HostageSelectionJungle.level >= 5)
        {
            HostageInsantiate.total_hostages = HostageInsantiate.SpawnCount = 3;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 6;
            DisplayTimer.another_timing = DisplayTimer.minutes = 5;

        }
        if (HostageSelectionJungle.level >= 6)
        {
            HostageInsantiate.total_hostages = HostageInsantiate.SpawnCount = 3;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 7;
            DisplayTimer.another_timing = DisplayTimer.minutes = 5;

        }
        if (HostageSelectionJungle.level >= 7)
        {
            HostageInsantiate.total_hostages = HostageInsantiate.SpawnCount = 4;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 8;
            DisplayTimer.another_timing = DisplayTimer.minutes = 5;

        }
        if (HostageSelectionJungle.level >= 8)
        {
            HostageInsantiate.total_hostages = HostageInsantiate.SpawnCount = 4;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 9;
            DisplayTimer.another_timing = DisplayTimer.minutes = 6;

        }
        if (HostageSelectionJungle.level >= 10)
        {
            HostageInsantiate.total_hostages = HostageInsantiate.SpawnCount = 4;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 10;
            DisplayTimer.another_timing = DisplayTimer.minutes = 8;

        }
        if (HostageSelectionJungle.level >= 11)
        {
            HostageInsantiate.total_hostages = HostageInsantiate.SpawnCount = 5;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 11;
            DisplayTimer.another_timing = DisplayTimer.minutes = 8;

        }
        if (HostageSelectionJungle.level >= 12)
        {
            HostageInsantiate.total_hostages = HostageInsantiate.SpawnCount = 4;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 11;
            DisplayTimer.another_timing = DisplayTimer.minutes = 7;

        }
        if (HostageSelectionJungle.level >= 13)
        {
            HostageInsantiate.total_hostages = HostageInsantiate.SpawnCount = 5;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 12;
            DisplayTimer.another_timing = DisplayTimer.minutes = 3;

        }
        if (HostageSelectionJungle.level >= 14)
        {
            HostageInsantiate.total_hostages = HostageInsantiate.SpawnCount = 5;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 13;
            DisplayTimer.another_timing = DisplayTimer.minutes = 2;

        }
        if (HostageSelectionJungle.level >= 15)
        {
            HostageInsantiate.total_hostages = HostageInsantiate.SpawnCount = 12;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 15;
            DisplayTimer.another_timing = DisplayTimer.minutes = 4;

        }
        if (HostageSelectionJungle.level == 9)
        {
            HostageInsantiate.total_hostages = HostageInsantiate.SpawnCount = 5;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 9;
            DisplayTimer.another_timing = DisplayTimer.minutes = 5;

        }

        Time.timeScale = 1;

        Dialog_Cleared.SetActive(false);
        desc_text.SetActive(true);
        desc_text.GetComponent<Animator>().SetTrigger("desc");
        // The extra " " literal puts a double space before the hostage count. For level 3 the text
        // reads "Kill 4 Enemy and take rescue of  2 Hostage".
        des_text.text = "Kill " + InsantiateAiS.total_enemies + " Enemy and take rescue of " +" " + HostageInsantiate.SpawnCount +" Hostage";
        Invoke("calltoext", 7f);
    }

    /// <summary>
    /// Scheduled 7 seconds after each Next call, it hides the briefing panel.
    /// </summary>
    void calltoext()
    {
        desc_text.SetActive(false);
    }
    /// <summary>
    /// Bomb-mode next level. It takes the same steps as Next_Hosatge but uses the "bombJungle" key
    /// and the bomb table, and the briefing names the bomb count.
    /// </summary>
    public void Next_Bomb()
    {
        Host_bomb_bk.SetActive(true);
        if (FPSPlayer.curr_health < 100)
        {
            FPSPlayer.curr_health = 100;
        }
        if (BombSelectionJungle.level >= PlayerPrefs.GetInt("bombJungle"))
        {
            BombSelectionJungle.level++;
            PlayerPrefs.SetInt("bombJungle", BombSelectionJungle.level);
            PlayerPrefs.Save();
        }
        else
        {
            BombSelectionJungle.level++;
        }

        NewBombTrigger.bomb_Counter = 0;
        TacticalAI.HealthScript.death_counter = 0;
        // Example: level 5 ends with 3 bombs, 6 enemies and 5 minutes. Level 15 and above sets 12
        // bombs and 15 enemies.
        if (BombSelectionJungle.level >= 2)
        {
            bombsInsantiate.total_bombs = bombsInsantiate.SpawnCount = 1;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 3;
            DisplayTimer.another_timing = DisplayTimer.minutes = 2;
        }

        if (BombSelectionJungle.level >= 3)
        {
            bombsInsantiate.total_bombs = bombsInsantiate.SpawnCount = 2;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 4;
            DisplayTimer.another_timing = DisplayTimer.minutes = 3;

        }

        if (BombSelectionJungle.level >= 4)
        {
            bombsInsantiate.total_bombs = bombsInsantiate.SpawnCount = 2;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 5;
            DisplayTimer.another_timing = DisplayTimer.minutes = 4;

        }

        if (BombSelectionJungle.level >= 5)
        {
            bombsInsantiate.total_bombs = bombsInsantiate.SpawnCount = 3;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 6;
            DisplayTimer.another_timing = DisplayTimer.minutes = 5;

        }
        if (BombSelectionJungle.level >= 6)
        {
            bombsInsantiate.total_bombs = bombsInsantiate.SpawnCount = 3;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 7;
            DisplayTimer.another_timing = DisplayTimer.minutes = 5;

        }
        if (BombSelectionJungle.level >= 7)
        {
            bombsInsantiate.total_bombs = bombsInsantiate.SpawnCount = 4;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 8;
            DisplayTimer.another_timing = DisplayTimer.minutes = 5;

        }
        if (BombSelectionJungle.level >= 8)
        {
            bombsInsantiate.total_bombs = bombsInsantiate.SpawnCount = 4;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 9;
            DisplayTimer.another_timing = DisplayTimer.minutes = 6;

        }
        if (BombSelectionJungle.level >= 10)
        {
            bombsInsantiate.total_bombs = bombsInsantiate.SpawnCount = 4;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 10;
            DisplayTimer.another_timing = DisplayTimer.minutes = 8;

        }
        if (BombSelectionJungle.level >= 11)
        {
            bombsInsantiate.total_bombs = bombsInsantiate.SpawnCount = 5;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 11;
            DisplayTimer.another_timing = DisplayTimer.minutes = 8;

        }
        if (BombSelectionJungle.level >= 12)
        {
            bombsInsantiate.total_bombs = bombsInsantiate.SpawnCount = 4;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 11;
            DisplayTimer.another_timing = DisplayTimer.minutes = 7;

        }
        if (BombSelectionJungle.level >= 13)
        {
            bombsInsantiate.total_bombs = bombsInsantiate.SpawnCount = 5;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 12;
            DisplayTimer.another_timing = DisplayTimer.minutes = 3;

        }
        if (BombSelectionJungle.level >= 14)
        {
            bombsInsantiate.total_bombs = bombsInsantiate.SpawnCount = 5;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 13;
            DisplayTimer.another_timing = DisplayTimer.minutes = 2;

        }
        if (BombSelectionJungle.level >= 15)
        {
            bombsInsantiate.total_bombs = bombsInsantiate.SpawnCount = 12;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 15;
            DisplayTimer.another_timing = DisplayTimer.minutes = 4;

        }
        if (BombSelectionJungle.level == 9)
        {
            bombsInsantiate.total_bombs = bombsInsantiate.SpawnCount = 5;
            InsantiateAiS.total_enemies = InsantiateAiS.SpawnCount = 9;
            DisplayTimer.another_timing = DisplayTimer.minutes = 5;

        }
        Dialog_Cleared.SetActive(false);

        Time.timeScale = 1;


        desc_text.SetActive(true);
        desc_text.GetComponent<Animator>().SetTrigger("desc");
        // For level 2 this reads "Kill 3 Enemy and defuse 1 bombs".
        des_text.text = "Kill " + InsantiateAiS.total_enemies + " Enemy and defuse "+bombsInsantiate.SpawnCount  +" bombs";
        Invoke("calltoext", 7f);
    }
    /// <summary>
    /// Loads the scene at build index 1. Static fields such as levels, counters and targets keep
    /// their values across the load.
    /// </summary>
    public void Menu()
    {
        Application.LoadLevel(1);
    }
    #endregion


    /// <summary>
    /// Runs before Start. In zombie mode it turns off the InsantiateAiS component held in
    /// INSATIATEAIS and copies InsantiateAiZombies.SpawnCount into total_zombies, so Update's
    /// zombie clear check compares kills with the spawn count already set. In other modes it
    /// enables that component.
    /// </summary>
    void Awake()
    {
        if (MissionSelectJungle.iszombies)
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
    /// Per-frame driver. It handles the Escape pause, refreshes coins and kill progress, runs the
    /// game-over branch, then runs the block for each mode flag that is set, and finally the wave
    /// banner. The mode blocks are separate ifs, so if more than one flag were true each would run,
    /// and later blocks would overwrite the shared labels and buttons.
    /// </summary>
    void Update()
    {

        // GetKey is true on every frame the key is held, so the pause labels and dialog are
        // re-applied on each of those frames. No ad call is made on this path.
        if (Input.GetKey(KeyCode.Escape))
        {
            killed_enemy_p.text = "Killed: " + TacticalAI.HealthScript.death_counter;
            head_shots_p.text = "Head Shots:" + TacticalAI.HealthScript.head_shots_counter;
            body_shots_p.text = "Body Shots:" + TacticalAI.HealthScript.Body_shots_counter;
            overall_timing_p.text = "Timing:" + DisplayTimer.timing + " Minutes";



            Time.timeScale = 0f;

            Pause_dialog.SetActive(true);
        }

        // Coins are read from the "coins" key on every frame. Nothing in this class writes that
        // key.
        coinz.text = "" + PlayerPrefs.GetInt("coins");

        // Zombie mode counts kills with CharacterDamage.death_counter, and the other modes use
        // TacticalAI.HealthScript.death_counter. Example: 3 of 6 enemies killed shows "3/6".
        if (MissionSelectJungle.iszombies)
        {
            death_text.text =  CharacterDamage.death_counter + "/" + InsantiateAiZombies.total_zombies;
        }
        else
        {
            death_text.text = TacticalAI.HealthScript.death_counter + "/" + InsantiateAiS.total_enemies;
        }

        // While this flag stays true, the branch runs again every frame, keeping time at 0 and the
        // dialog up until a Restrat method clears it.
        if (DisplayTimer.isGameOver)
        {
           // The fail ad fires once per scene load. No restart or Next method resets
           // isFailAdShown, so a second failure in the same scene shows no ad.
           if(isFailAdShown==false)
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

            // One restart button is shown for the mode. If several flags were set, the last
            // matching block, zombies, decides.
            if (MissionSelectJungle.isbombsDisposal)
            {
                restart_bomb.SetActive(true);
                restart_hostage.SetActive(false);
                restart_levelMode.SetActive(false);
                restart_ZombiesMode.SetActive(false);
            }
            if (MissionSelectJungle.isHostage)
            {
                restart_bomb.SetActive(false);
                restart_hostage.SetActive(true);
                restart_levelMode.SetActive(false);
                restart_ZombiesMode.SetActive(false);
            }
            if (MissionSelectJungle.isLevelMode)
            {
                restart_bomb.SetActive(false);
                restart_hostage.SetActive(false);
                restart_levelMode.SetActive(true);
                restart_ZombiesMode.SetActive(false);
            }
            if (MissionSelectJungle.iszombies)
            {
                restart_bomb.SetActive(false);
                restart_hostage.SetActive(false);
                restart_levelMode.SetActive(false);
                restart_ZombiesMode.SetActive(true);
            }



        }
        // Bomb mode. Every frame it shows the LEVEL label and the bomb Next button, writes
        // defused/total bombs, keeps the bomb spawner on and keeps the hostage and zombie spawners
        // off.
        if (MissionSelectJungle.isbombsDisposal)
        {
            insazombies.enabled = false;
            Level_no.text = "LEVEL " + BombSelectionJungle.level;
            Next_hostage.SetActive(false);
            Next_bomb.SetActive(true);
            Next_levelMode.SetActive(false);
            Next_ZombiesMode.SetActive(false);
            bumbs_counter.text = "" + NewBombTrigger.bomb_Counter + "/" + bombsInsantiate.total_bombs;
            both_image_bomb_hostage.GetComponent<Image>().sprite = bomb_image;
            bombsinstiate.enabled = true;
            hosatgaeins.enabled = false;

            // Clears only when both counters are exactly equal to their totals. Example at level 3
            // (4 enemies, 2 bombs): 4 kills with 1 bomb defused keeps playing, and the second
            // defuse meets both targets and opens Dialog_Cleared.
            if (InsantiateAiS.total_enemies == TacticalAI.HealthScript.death_counter && bombsInsantiate.total_bombs == NewBombTrigger.bomb_Counter)
            {
                killed_enemy2.text = "Killed: " + TacticalAI.HealthScript.death_counter;
                head_shots2.text = "Head Shots:" + TacticalAI.HealthScript.head_shots_counter;
                body_shots2.text = "Body Shots:" + TacticalAI.HealthScript.Body_shots_counter;
                overall_timing2.text = "Timing:" + DisplayTimer.timing + " Minutes";
                Dialog_Cleared.SetActive(true);
                // Zeroing the bomb counter makes the condition false on the next frame unless
                // total_bombs is 0, so the stats are written once. The dialog stays open because
                // nothing here hides it.
                NewBombTrigger.bomb_Counter = 0;
                // Like the other clear blocks, this stops time, so the clock cannot run out behind
                // the cleared dialog.
                Time.timeScale = 0;
                // isClearedAdShown lets the completion ad fire once per scene load. Next and
                // restart methods never reset it, so later clears in the same scene show no ad.
                if (isClearedAdShown == false)
                {
                    AdsManager.Instance.LevelCompleteee();
                    isClearedAdShown = true;
                }
            }
        }

        // Hostage mode mirrors the bomb block, counting NewRescueHostage.hostage_counter against
        // HostageInsantiate.total_hostages.
        if (MissionSelectJungle.isHostage)
        {

            Level_no.text = "LEVEL " + HostageSelectionJungle.level;
            Next_hostage.SetActive(true);
            Next_bomb.SetActive(false);
            Next_levelMode.SetActive(false);
            Next_ZombiesMode.SetActive(false);
            insazombies.enabled = false;
            bumbs_counter.text = "" + NewRescueHostage.hostage_counter + "/" + HostageInsantiate.total_hostages;
            both_image_bomb_hostage.GetComponent<Image>().sprite = hostage_image;
            hosatgaeins.enabled = true;
            bombsinstiate.enabled = false;
            if (InsantiateAiS.total_enemies == TacticalAI.HealthScript.death_counter && HostageInsantiate.total_hostages == NewRescueHostage.hostage_counter)
            {
                killed_enemy2.text = "Killed: " + TacticalAI.HealthScript.death_counter;
                head_shots2.text = "Head Shots:" + TacticalAI.HealthScript.head_shots_counter;
                body_shots2.text = "Body Shots:" + TacticalAI.HealthScript.Body_shots_counter;
                overall_timing2.text = "Timing:" + DisplayTimer.timing + " Minutes";
                Dialog_Cleared.SetActive(true);
                // Apart from Restrat_Rescue, this is the only place in this class where the
                // rescued-hostage count returns to 0.
                NewRescueHostage.hostage_counter = 0;
                Time.timeScale = 0;
                if (isClearedAdShown == false)
                {
                    AdsManager.Instance.LevelCompleteee();
                    isClearedAdShown = true;
                }
            }

        }

        // Level mode has no objective counter. The icon's Image is disabled, and all three spawner
        // components referenced in this block are switched off.
        if (MissionSelectJungle.isLevelMode)
        {

            Level_no.text = "LEVEL " + LevelModeJungle.level;
            Next_hostage.SetActive(false);
            Next_bomb.SetActive(false);
            Next_levelMode.SetActive(true);
            Next_ZombiesMode.SetActive(false);
            bumbs_counter.text = "";
            // Only the Image's enabled flag is cleared here. The bomb and hostage blocks set its
            // sprite but never set enabled back to true.
            both_image_bomb_hostage.GetComponent<Image>().enabled=false;
            hosatgaeins.enabled = false;
            bombsinstiate.enabled = false;
            insazombies.enabled = false;
            // The kill counter is not reset in this block, so the condition holds on every
            // following frame, and the stats and dialog are rewritten each frame until
            // Next_LevelMode zeroes it.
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

        // Zombie mode turns the zombie spawner on every frame, and Awake has already disabled the
        // InsantiateAiS component.
        if (MissionSelectJungle.iszombies)
        {
            insazombies.enabled = true;
            Level_no.text = "LEVEL " + ZombieSelectionJungle.level;
            Next_hostage.SetActive(false);
            Next_bomb.SetActive(false);
            Next_levelMode.SetActive(false);
            Next_ZombiesMode.SetActive(true);
            bumbs_counter.text = "";
            both_image_bomb_hostage.GetComponent<Image>().enabled = false;
            hosatgaeins.enabled = false;
            bombsinstiate.enabled = false;
            // Zombie clears count CharacterDamage kills, while the shot stats still come from the
            // TacticalAI counters.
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





        // The WAVE 1 banner fires when both death counters are 0 and the flag is false. The flag
        // then goes true, so the banner plays once until the flag is cleared again.
        if ((CharacterDamage.death_counter == 0 && isWaveOneShown == false) && (TacticalAI.HealthScript.death_counter == 0 && isWaveOneShown == false))
        {
            wave_text.gameObject.SetActive(true);
            wave_text.text = "WAVE 1";
            wave_text.gameObject.GetComponent<Animator>().SetTrigger("waves");
            isWaveOneShown = true;
        }

        // Runs on every frame the banner is active and queues one TextFlae call per frame. The
        // first call hides the banner 12 seconds after it appeared, and the later calls still fire
        // afterwards.
        if (wave_text.gameObject.activeSelf)
        {
            Invoke("TextFlae", 12f);
        }


        // WAVE 2 needs the latch set by WAVE 1 and either counter at exactly 4. It resets the
        // latch, so it fires once, and WAVE 1 cannot fire again until both counters are 0.
        if ((CharacterDamage.death_counter == 4 && isWaveOneShown == true) || (TacticalAI.HealthScript.death_counter == 4 && isWaveOneShown == true))
        {
            wave_text.gameObject.SetActive(true);
            wave_text.gameObject.GetComponent<Animator>().SetTrigger("waves");
            wave_text.text = "WAVE 2";
            isWaveOneShown = false;
        }
    }
    /// <summary>
    /// Invoked from Update 12 seconds after the banner shows, it hides the wave text.
    /// </summary>
    void TextFlae()
    {
        wave_text.gameObject.SetActive(false);
    }
}
