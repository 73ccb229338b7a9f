/*
 * Checks when each mission mode counts as cleared or failed, and how Next and game over treat
 * saved progress. The constructor calls Mission.Fresh, so counters set by an earlier test are not
 * seen. Kills are simulated by writing the static death counters: TacticalAI.HealthScript for
 * enemies and CharacterDamage for zombies. Pickups are simulated by sending PickUpItem with the
 * player below full health. The recorded ad requests show that completion and failure each ask for
 * their ad once.
 */
using UnityEngine;
using Xunit;

public class MissionRuleTests : SceneTest
{
    public MissionRuleTests() { Mission.Fresh(); }

    // ---- The cleared rule of each mode ----

    [Fact]
    public void BombMissionIsNotClearedByKillsAloneOnlyOnceTheBombsAreDefusedToo()
    {
        EngineHost.Load<MissionSelectAssult>().Bomb_Disposal();
        BombSelectionAssult.level = 3;
        bombsInsantiate.SpawnCount = 2;
        InsantiateAiS.SpawnCount = 4;
        GameObject player = EngineHost.Load<CameraControl>().playerObj;
        InGameAssult game = EngineHost.Load<InGameAssult>();
        NewBombTrigger first = EngineHost.Load<NewBombTrigger>(), second = EngineHost.Load<NewBombTrigger>();
        EngineHost.Frame();
        // Below full health, so each pickup counts instead of only playing the full sound.
        FPSPlayer.curr_health = 50f;
        // Kills already match the 4 spawned, yet with one of two bombs left the dialog stays
        // closed and no ad is asked.
        TacticalAI.HealthScript.death_counter = 4;
        first.gameObject.SendMessage("PickUpItem", player);
        EngineHost.Frames(3);
        Assert.Equal("1/2", game.bumbs_counter.text);
        Assert.False(game.Dialog_Cleared.activeSelf);
        Assert.Empty(AdsManager.Instance.asked);

        second.gameObject.SendMessage("PickUpItem", player);
        EngineHost.Frame();
        Assert.True(game.Dialog_Cleared.activeSelf);
        Assert.Equal(new[] { "LevelCompleteee" }, AdsManager.Instance.asked);
    }

    [Fact]
    public void HostageMissionIsClearedByKillsAndRescues()
    {
        EngineHost.Load<MissionSelect>().Rescue_Hostage();
        HostageSelection.level = 2;
        HostageInsantiate.SpawnCount = 1;
        InsantiateAiS.SpawnCount = 3;
        GameObject player = EngineHost.Load<CameraControl>().playerObj;
        InGame game = EngineHost.Load<InGame>();
        NewRescueHostage hostage = EngineHost.Load<NewRescueHostage>();
        EngineHost.Frame();
        FPSPlayer.curr_health = 50f;
        hostage.gameObject.SendMessage("PickUpItem", player);
        // The rescue comes before the kills here; the dialog only opens once both targets are met.
        TacticalAI.HealthScript.death_counter = 3;
        EngineHost.Frame();

        Assert.True(game.Dialog_Cleared.activeSelf);
        Assert.Equal("Killed: 3", game.killed_enemy2.text);
        Assert.Equal(new[] { "LevelCompleteee" }, AdsManager.Instance.asked);
    }

    [Fact]
    public void ZombieMissionCountsZombiesNotEnemies()
    {
        EngineHost.Load<MissionSelect>().Zombies();
        ZombieMap1.level = 2;
        InsantiateAiZombies.SpawnCount = 3;
        InGame game = EngineHost.Load<InGame>();
        EngineHost.Frame();
        // In zombie mode the enemy spawner is off and the zombie spawner is on.
        Assert.False(game.INSATIATEAIS.enabled);
        Assert.True(game.insazombies.enabled);

        // Enemy kills do not count in zombie mode: the counter stays 0/3 and the dialog stays
        // closed until CharacterDamage reaches 3.
        TacticalAI.HealthScript.death_counter = 3;
        EngineHost.Frames(2);
        Assert.Equal("0/3", game.death_text.text);
        Assert.False(game.Dialog_Cleared.activeSelf);

        CharacterDamage.death_counter = 3;
        EngineHost.Frame();
        Assert.True(game.Dialog_Cleared.activeSelf);
    }

    // ---- Next saves progress only at the frontier ----

    [Fact]
    public void NextReplayingAnOlderLevelAdvancesWithoutLoweringTheSavedOne()
    {
        EngineHost.Load<MissionSelectBuilding>().Bomb_Disposal();
        BombSelectionBuilding.level = 2;
        // The saved frontier, 6, is above the level being replayed, 2.
        PlayerPrefs.SetInt("bombbuilding", 6);
        InGameBuilding game = EngineHost.Load<InGameBuilding>();
        EngineHost.Frame();

        // Next moves on to level 3 and leaves the saved 6 in place; level 3 in building bomb mode
        // needs 4 kills and 2 bombs.
        game.Next_Bomb();
        Assert.Equal(3, BombSelectionBuilding.level);
        Assert.Equal(6, PlayerPrefs.GetInt("bombbuilding"));
        Assert.Equal(2, bombsInsantiate.SpawnCount);
        Assert.Equal("Kill 4 Enemy and defuse 2 bombs", game.des_text.text);
    }

    // ---- Game over ----

    [Fact]
    public void GameOverShowsTheRestartOfTheAreasOwnModeAndAsksTheFailAdOnce()
    {
        EngineHost.Load<MissionSelect>().Bomb_Disposal();
        // The dust selector is set to bomb and the Jungle selector to zombies; only the zombie
        // restart shows, so InGameBank follows the Jungle flags.
        EngineHost.Load<MissionSelectJungle>().Zombies();
        ZombieSelectionJungle.level = 2;
        InsantiateAiZombies.SpawnCount = 3;
        DisplayTimer.minutes = 1f;
        InGameBank game = EngineHost.Load<InGameBank>();
        EngineHost.Load<DisplayTimer>();
        // Ten minutes in ten-second frames runs well past the one-minute clock, and the fail ad is
        // still asked only once.
        Mission.Run(600f, 10f);

        Assert.True(game.Dialog_Over.activeSelf);
        Assert.True(game.restart_ZombiesMode.activeSelf);
        Assert.False(game.restart_bomb.activeSelf || game.restart_hostage.activeSelf || game.restart_levelMode.activeSelf);
        Assert.Equal(new[] { "LevelFailleddd" }, AdsManager.Instance.asked);
    }
}
