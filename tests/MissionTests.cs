/*
 * Provides Mission, which resets the statics the mission tests read and runs frames for a length
 * of scaled time, and MissionTests, which plays whole missions end to end. A test picks a mode on
 * an area's MissionSelect variant and sets the level static and spawn counts. It then loads the
 * in-game controller, often with DisplayTimer, and runs frames. Then it changes the static kill
 * and health values and asserts on dialogs, HUD texts, Time.timeScale, PlayerPrefs and the ad
 * requests. Start-up of a controller reads the statics set before it, so that order of calls
 * matters.
 */
using System;
using UnityEngine;
using Xunit;

// Statics outlive a scene and a test: each mission test starts them from nothing.
static class Mission
{
    /// <summary>
    /// Kill, shot and pickup counters and spawn totals go to zero, the clock to five minutes and
    /// health to 100, so a test only sees values it sets itself.
    /// </summary>
    public static void Fresh()
    {
        TacticalAI.HealthScript.death_counter = TacticalAI.HealthScript.head_shots_counter = TacticalAI.HealthScript.Body_shots_counter = 0;
        CharacterDamage.death_counter = NewBombTrigger.bomb_Counter = NewRescueHostage.hostage_counter = 0;
        InsantiateAiS.SpawnCount = InsantiateAiS.total_enemies = bombsInsantiate.SpawnCount = bombsInsantiate.total_bombs = 0;
        HostageInsantiate.SpawnCount = HostageInsantiate.total_hostages = InsantiateAiZombies.SpawnCount = InsantiateAiZombies.total_zombies = 0;
        InsantiateAI.DeadCount = 0;
        DisplayTimer.minutes = 5f;
        DisplayTimer.another_timing = DisplayTimer.timing = 0f;
        DisplayTimer.isGameOver = false;
        FPSPlayer.curr_health = 100f;
        AdsManager.Instance.asked.Clear();
    }

    // Runs the given seconds of real time in frames of step seconds.
    public static void Run(float seconds, float step = 0.5f)
    {
        // The small margin keeps float rounding in t from adding one extra frame; Run(12.5f) at
        // 0.5 steps runs 25 frames.
        for (float t = 0f; t < seconds - 1e-4f; t += step) EngineHost.Frame(step);
    }
}

public class MissionTests : SceneTest
{
    public MissionTests() { Mission.Fresh(); }

    [Fact]
    public void DustBombMissionStartsWithItsSpawnerHudAndNextButton()
    {
        EngineHost.Load<MissionSelect>().Bomb_Disposal();
        // With 2 saved under level3, level 2 of the dust bomb list is open.
        PlayerPrefs.SetInt("level3", 2);
        PlayerPrefs.SetInt("coins", 120);
        BombSelection list = EngineHost.Load<BombSelection>();
        list.lv_no = 2;
        EngineHost.Frame();
        list.L2();
        Assert.Equal(2, Application.loadedLevel);

        InGame game = EngineHost.Load<InGame>();
        EngineHost.Frames(3);
        Assert.True(game.INSATIATEAIS.enabled && game.bombsinstiate.enabled);
        Assert.False(game.hosatgaeins.enabled || game.insazombies.enabled);
        Assert.Equal("LEVEL L2", game.Level_no.text);
        // Dust bomb level 2 starts with 0 of 3 kills and 0 of 1 bomb, the bomb sprite and only the
        // bomb Next button.
        Assert.Equal("0/3", game.death_text.text);
        Assert.Equal("0/1", game.bumbs_counter.text);
        Assert.Same(game.bomb_image, game.both_image_bomb_hostage.GetComponent<UnityEngine.UI.Image>().sprite);
        Assert.True(game.Next_bomb.activeSelf);
        Assert.False(game.Next_hostage.activeSelf || game.Next_levelMode.activeSelf || game.Next_ZombiesMode.activeSelf);
        Assert.Equal("120", game.coinz.text);

        TacticalAI.HealthScript.death_counter = 2;
        EngineHost.Frame();
        Assert.Equal("2/3", game.death_text.text);
    }

    [Fact]
    public void GameOverShowsStatsTheModesRestartAndAsksTheFailAdOnce()
    {
        EngineHost.Load<MissionSelectAssult>().Rescue_Hostage();
        HostageSelectionAssult.level = 3;
        HostageInsantiate.SpawnCount = 2;
        InsantiateAiS.SpawnCount = 4;
        // A one-minute clock; one 61-second frame passes it, and the following frames let the
        // game-over dialog appear.
        DisplayTimer.minutes = 1f;
        InGameAssult game = EngineHost.Load<InGameAssult>();
        EngineHost.Load<DisplayTimer>();
        EngineHost.Frame();
        TacticalAI.HealthScript.death_counter = 2;
        TacticalAI.HealthScript.head_shots_counter = 1;
        TacticalAI.HealthScript.Body_shots_counter = 3;
        EngineHost.Frame(61f);
        EngineHost.Frames(5);

        Assert.True(game.Dialog_Over.activeSelf);
        // Game over freezes time, and the dialog shows the kill and shot counters as they stood.
        Assert.Equal(0f, Time.timeScale);
        Assert.Equal("Killed: 2", game.killed_enemy.text);
        Assert.Equal("Head Shots:1", game.head_shots.text);
        Assert.Equal("Body Shots:3", game.body_shots.text);
        Assert.True(game.restart_hostage.activeSelf);
        Assert.False(game.restart_bomb.activeSelf || game.restart_levelMode.activeSelf || game.restart_ZombiesMode.activeSelf);
        Assert.Equal(new[] { "LevelFailleddd" }, AdsManager.Instance.asked);
    }

    [Fact]
    public void ZombiesAllKilledShowTheClearedDialogAndTheCompletionAdOnce()
    {
        EngineHost.Load<MissionSelectBuilding>().Zombies();
        ZombieSelectionBuilding.level = 4;
        InsantiateAiZombies.SpawnCount = 5;
        InGameBuilding game = EngineHost.Load<InGameBuilding>();
        EngineHost.Frame();
        Assert.False(game.Dialog_Cleared.activeSelf);

        // Five zombie kills match SpawnCount 5, which clears the level; enemy kills are not set at
        // all.
        CharacterDamage.death_counter = 5;
        TacticalAI.HealthScript.head_shots_counter = 2;
        TacticalAI.HealthScript.Body_shots_counter = 7;
        EngineHost.Frames(3);
        Assert.True(game.Dialog_Cleared.activeSelf);
        Assert.Equal("Killed: 5", game.killed_enemy2.text);
        Assert.Equal("Head Shots:2", game.head_shots2.text);
        Assert.Equal("Body Shots:7", game.body_shots2.text);
        Assert.Equal(new[] { "LevelCompleteee" }, AdsManager.Instance.asked);
    }

    [Fact]
    public void RestartAfterGameOverResetsCountersAndReappliesTheLevel()
    {
        EngineHost.Load<MissionSelectJungle>().Rescue_Hostage();
        HostageSelectionJungle.level = 3;
        HostageInsantiate.SpawnCount = 2;
        InsantiateAiS.SpawnCount = 4;
        DisplayTimer.minutes = 3f;
        GameObject player = EngineHost.Load<CameraControl>().playerObj;
        InGameBank game = EngineHost.Load<InGameBank>();
        EngineHost.Load<DisplayTimer>();
        NewRescueHostage hostage = EngineHost.Load<NewRescueHostage>();
        EngineHost.Frame();
        // Below full health so that the hostage pickup counts before the clock runs out.
        FPSPlayer.curr_health = 50f;
        hostage.gameObject.SendMessage("PickUpItem", player);
        TacticalAI.HealthScript.death_counter = 1;
        EngineHost.Frame(200f);
        EngineHost.Frames(2);
        Assert.True(game.Dialog_Over.activeSelf);

        // Restart closes the dialog and restores time, health and the game-over flag. It then
        // reapplies the level: level 3 needs 4 kills and 2 hostages on a three-minute clock.
        game.Restrat_Rescue();
        EngineHost.Frame();
        Assert.False(game.Dialog_Over.activeSelf);
        Assert.False(DisplayTimer.isGameOver);
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal(100f, FPSPlayer.curr_health);
        Assert.Equal("0/4", game.death_text.text);
        Assert.Equal("0/2", game.bumbs_counter.text);
        Assert.Equal(3f, DisplayTimer.another_timing);
        Assert.True(DisplayTimer.minutes > 2.99f);

        // Level 1 has its own targets and clock, applied again after the clock runs out.
        HostageSelectionJungle.level = 1;
        EngineHost.Frame(200f);
        EngineHost.Frames(2);
        Assert.True(game.Dialog_Over.activeSelf);
        game.Restrat_Rescue();
        EngineHost.Frame();
        Assert.False(game.Dialog_Over.activeSelf || DisplayTimer.isGameOver);
        // Level 1 needs 2 kills on a two-minute clock.
        Assert.Equal("0/2", game.death_text.text);
        Assert.Equal(2f, DisplayTimer.another_timing);
    }

    [Fact]
    public void NextLevelSavesTheFrontierAppliesItsTargetsAndBriefs()
    {
        EngineHost.Load<MissionSelect>().Level_Mode();
        managerSelection.level = 9;
        // The saved frontier equals the level played, so clearing it advances the save.
        PlayerPrefs.SetInt("level", 9);
        InsantiateAiS.SpawnCount = 9;
        InGame game = EngineHost.Load<InGame>();
        EngineHost.Load<DisplayTimer>();
        EngineHost.Frame();
        TacticalAI.HealthScript.death_counter = 9;
        FPSPlayer.curr_health = 40f;
        EngineHost.Frame();
        Assert.True(game.Dialog_Cleared.activeSelf);

        // Next saves 10, restores time and health and applies level 10: 10 kills on an
        // eight-minute clock, with the briefing shown.
        game.Next_LevelMode();
        EngineHost.Frame();
        Assert.Equal(10, managerSelection.level);
        Assert.Equal(10, PlayerPrefs.GetInt("level"));
        Assert.False(game.Dialog_Cleared.activeSelf);
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal(100f, FPSPlayer.curr_health);
        Assert.Equal("LEVEL L10", game.Level_no.text);
        Assert.Equal("0/10", game.death_text.text);
        Assert.Equal(8f, DisplayTimer.another_timing);
        Assert.True(game.desc_text.activeSelf);
        Assert.Equal("Kill 10 Enemy", game.des_text.text);
        // Seven seconds are enough for the briefing to hide again.
        Mission.Run(7f);
        Assert.False(game.desc_text.activeSelf);
    }

    [Fact]
    public void EscapePausesWithStatsAndResumeHidesThePause()
    {
        EngineHost.Load<MissionSelectBuilding>().Bomb_Disposal();
        BombSelectionBuilding.level = 2;
        bombsInsantiate.SpawnCount = 1;
        InsantiateAiS.SpawnCount = 3;
        InGameBuilding game = EngineHost.Load<InGameBuilding>();
        EngineHost.Frame();
        TacticalAI.HealthScript.death_counter = 1;
        TacticalAI.HealthScript.head_shots_counter = 1;
        TacticalAI.HealthScript.Body_shots_counter = 2;
        // The key is held for one frame and released; the pause must stay after release.
        Input.SetKey(KeyCode.Escape, true);
        EngineHost.Frame();
        Input.SetKey(KeyCode.Escape, false);
        EngineHost.Frame();

        Assert.Equal(0f, Time.timeScale);
        Assert.True(game.Pause_dialog.activeSelf);
        Assert.Equal("Killed: 1", game.killed_enemy_p.text);
        Assert.Equal("Head Shots:1", game.head_shots_p.text);
        Assert.Equal("Body Shots:2", game.body_shots_p.text);

        // Resume restores time and hides the dialog; the ad list is empty until the pause button
        // is used.
        game.Resume_Pause();
        EngineHost.Frame();
        Assert.Equal(1f, Time.timeScale);
        Assert.False(game.Pause_dialog.activeSelf);

        // The pause button does the same, and asks the pause ad.
        game.Pause_button();
        Assert.Equal(0f, Time.timeScale);
        Assert.True(game.Pause_dialog.activeSelf);
        Assert.Equal(new[] { "LevelPauseddd" }, AdsManager.Instance.asked);
    }

    [Fact]
    public void JoystickChoiceIsSavedShownAndRestoredOnTheNextStart()
    {
        EngineHost.Load<MissionSelectJungle>().Level_Mode();
        LevelModeJungle.level = 2;
        InsantiateAiS.SpawnCount = 3;
        InGameBank game = EngineHost.Load<InGameBank>();
        EngineHost.Frame();
        Assert.Equal("Dynamic Joy_Stick", game.joystick_check_label.text);
        Assert.True(game.joy_dynamic.activeSelf && game.lookPad_Dynamic.activeSelf);

        // The toggle switched on saves "YES" under joyS and moves to the static stick and look
        // pad.
        game.togglebtn.isOn = true;
        game.Joy_Settings();
        Assert.Equal("YES", PlayerPrefs.GetString("joyS"));
        Assert.Equal("Static Joy_Stick", game.joystick_check_label.text);
        Assert.True(game.joy_static.activeSelf && game.lookPad_static.activeSelf);
        Assert.False(game.joy_dynamic.activeSelf || game.lookPad_Dynamic.activeSelf);

        // A new scene and a fresh controller restore the static stick from the saved choice.
        Application.LoadLevel(4);
        InGameBank again = EngineHost.Load<InGameBank>();
        EngineHost.Frame();
        Assert.Equal("Static Joy_Stick", again.joystick_check_label.text);
        Assert.True(again.joy_static.activeSelf && again.lookPad_static.activeSelf);
        Assert.False(again.joy_dynamic.activeSelf || again.lookPad_Dynamic.activeSelf);
    }

    [Fact]
    public void WaveBannersShowWaveOneAtStartWaveTwoAtFourKillsEachForTwelveSeconds()
    {
        EngineHost.Load<MissionSelectAssult>().Level_Mode();
        LevelModeAssult.level = 5;
        InsantiateAiS.SpawnCount = 6;
        InGameAssult game = EngineHost.Load<InGameAssult>();
        EngineHost.Frame();
        GameObject banner = game.wave_text.gameObject;
        Assert.True(banner.activeSelf);
        Assert.Equal("WAVE 1", game.wave_text.text);
        // The first banner is gone after 12.5 seconds; the further 13 seconds leave a gap before
        // the next wave.
        Mission.Run(12.5f);
        Assert.False(banner.activeSelf);
        Mission.Run(13f);

        // Four kills raise wave 2 at once.
        TacticalAI.HealthScript.death_counter = 4;
        EngineHost.Frame();
        Assert.True(banner.activeSelf);
        Assert.Equal("WAVE 2", game.wave_text.text);
        // A fifth kill does not restart the banner: it still shows at 11 seconds and is gone by
        // 12.5, with only two animator triggers in all.
        TacticalAI.HealthScript.death_counter = 5;
        Mission.Run(11f);
        Assert.True(banner.activeSelf);
        Assert.Equal("WAVE 2", game.wave_text.text);
        Assert.Equal(2, banner.GetComponent<Animator>().triggers.Count);
        Mission.Run(1.5f);
        Assert.False(banner.activeSelf);
    }

    [Fact]
    public void MenuLeavesForTheLevelSelectOrFromMapsForTheStart()
    {
        InGameBuilding building = EngineHost.Load<InGameBuilding>();
        EngineHost.Frame();
        // The building mission's menu goes to scene 1 and its controller is destroyed, so the
        // destroyed object compares false.
        building.Menu();
        Assert.Equal(1, Application.loadedLevel);
        Assert.False(building);

        InGameThree three = EngineHost.Load<InGameThree>();
        EngineHost.Frame();
        // The map mission's menu goes to scene 0 instead.
        three.Menu();
        Assert.Equal(0, Application.loadedLevel);
        Assert.False(three);
    }

    [Fact]
    public void MinimapIsSwitchedOnOneSecondAfterStart()
    {
        InGameTwo game = EngineHost.Load<InGameTwo>();
        game.map_controller.enabled = false;
        // 55 frames are expected to fall short of the delay and 65 to pass it.
        EngineHost.Frames(55);
        Assert.False(game.map_controller.enabled);
        EngineHost.Frames(10);
        Assert.True(game.map_controller.enabled);
    }

    [Fact]
    public void MapMissionShowsItsHudClearsFourSecondsAfterTheKillsAndNextSaves()
    {
        MapFour.level = 3;
        InsantiateAI.DeadCount = 3;
        PlayerPrefs.SetInt("coins", 75);
        PlayerPrefs.SetInt("maplevel4", 3);
        InGameFour four = EngineHost.Load<InGameFour>();
        EngineHost.Load<DisplayTimer>();
        EngineHost.Frame();
        Assert.Equal("L3", four.Level_no.text);
        Assert.Equal("Coins:75", four.coinz.text);
        Assert.Equal("0/3", four.death_text.text);

        // Three kills match DeadCount 3; the dialog is expected only after four seconds, closed at
        // 3.5 and open by 4.5.
        TacticalAI.HealthScript.death_counter = 3;
        Mission.Run(3.5f);
        Assert.False(four.Dialog_Cleared.activeSelf);
        Mission.Run(1f);
        Assert.True(four.Dialog_Cleared.activeSelf);
        Assert.Equal("Killed: 3", four.killed_enemy2.text);
        Assert.Equal(0f, Time.timeScale);

        // Next saves the frontier as 4 and returns to scene 1.
        four.Next();
        Assert.Equal(4, PlayerPrefs.GetInt("maplevel4"));
        Assert.Equal(1, Application.loadedLevel);

        InGameTwo two = EngineHost.Load<InGameTwo>();
        EngineHost.Frame();
        Assert.False(two.Dialog_Over.activeSelf);
        // Health at 1 is enough for InGameTwo to show game over and freeze time.
        FPSPlayer.curr_health = 1f;
        EngineHost.Frame();
        Assert.True(two.Dialog_Over.activeSelf);
        Assert.Equal(0f, Time.timeScale);
    }

    [Fact]
    public void TimerCountsDownInScaledTimeAndEndsTheGame()
    {
        DisplayTimer.minutes = 2f;
        DisplayTimer timer = EngineHost.Load<DisplayTimer>();
        // 30 seconds of a two-minute clock leave 1:30, with 0.5 minutes counted in timing.
        EngineHost.Frame(30f);
        Assert.Equal("1:30", timer.timer_text.text);
        Assert.Equal(0.5f, DisplayTimer.timing);
        Assert.False(DisplayTimer.isGameOver);

        Time.timeScale = 0f;
        // With time frozen the remaining minutes stay at 1.5.
        EngineHost.Frame(30f);
        Assert.Equal(1.5f, DisplayTimer.minutes);

        Time.timeScale = 1f;
        // A further 120 seconds overrun the clock, which stops at 0:00, counts 2 minutes and ends
        // the game.
        EngineHost.Frame(120f);
        Assert.Equal("0:00", timer.timer_text.text);
        Assert.Equal(2f, DisplayTimer.timing);
        Assert.True(DisplayTimer.isGameOver);
    }

    [Theory]
    [InlineData(typeof(InGame))]
    [InlineData(typeof(InGameBuilding))]
    [InlineData(typeof(InGameBank))]
    public void ClearedLevelShowsItsTimingOnTheClearedDialog(Type mission)
    {
        // All three areas are set to level mode, so each controller reads level mode from
        // whichever area it follows.
        EngineHost.Load<MissionSelect>().Level_Mode();
        EngineHost.Load<MissionSelectBuilding>().Level_Mode();
        EngineHost.Load<MissionSelectJungle>().Level_Mode();
        InsantiateAiS.SpawnCount = 2;
        DisplayTimer.minutes = 2f;
        dynamic scene = EngineHost.Load(mission);
        EngineHost.Load<DisplayTimer>();
        // Clearing after 30 seconds shows 0.5 minutes on the cleared dialog's timing, while the
        // other timing text stays empty.
        EngineHost.Frame(30f);
        TacticalAI.HealthScript.death_counter = 2;
        EngineHost.Frame();

        Assert.True(scene.Dialog_Cleared.activeSelf);
        Assert.Equal("Timing:0.5 Minutes", scene.overall_timing2.text);
        Assert.Equal("", scene.overall_timing.text);

        // It stays cleared however long, with one completion ad.
        Mission.Run(600f, 10f);
        Assert.True(scene.Dialog_Cleared.activeSelf);
        Assert.False(scene.Dialog_Over.activeSelf || DisplayTimer.isGameOver);
        Assert.Equal(new[] { "LevelCompleteee" }, AdsManager.Instance.asked);
    }
}
