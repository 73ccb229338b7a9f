using System.Linq;
using UnityEngine;
using Xunit;

public class OwnJobTests : SceneTest
{
    [Fact]
    public void MissionTypeSetsOneFlagAndTheDustScreenFollowsIt()
    {
        LevelController dust = EngineHost.Load<LevelController>();
        MissionSelect modes = EngineHost.Load<MissionSelect>();
        modes.Bomb_Disposal();
        EngineHost.Frame();

        Assert.True(dust.bombdisposal.activeSelf && dust.play_bombdisposal.activeSelf && dust.close_bombdisposal.activeSelf);
        Assert.False(dust.level_mode.activeSelf || dust.play_level_mode.activeSelf);
        Assert.True(dust.bombseletion.enabled && !dust.managersele.enabled);

        modes.Rescue_Hostage();
        EngineHost.Frame();

        Assert.True(MissionSelect.isHostage);
        Assert.False(MissionSelect.isbombsDisposal || MissionSelect.isLevelMode || MissionSelect.iszombies);
        Assert.Equal("YOUR MISSION\n(Rescue Hostage)", dust.title.text);
        Assert.True(dust.play_hostage_Rsc.activeSelf && dust.close_hostage_Rsc.activeSelf);
        Assert.False(dust.play_bombdisposal.activeSelf || dust.close_bombdisposal.activeSelf);
        Assert.True(dust.hostgesel.enabled && !dust.bombseletion.enabled);
    }

    [Fact]
    public void LevelModeListLoadsAnUnlockedLevelOnly()
    {
        EngineHost.Load<MissionSelectAssult>().Zombies();
        EngineHost.Load<MissionSelectBuilding>().Level_Mode();
        PlayerPrefs.SetInt("levelBuilding", 5);
        LevelModeBuilding list = EngineHost.Load<LevelModeBuilding>();
        EngineHost.Frame();
        Assert.False(list.locked5.activeSelf);
        Assert.True(list.locked6.activeSelf);

        list.L6();
        Assert.Equal(0, Application.loadedLevel);
        Assert.True(list.locked6.activeSelf);

        list.L5();
        Assert.True(list.level_loading.activeSelf);
        Assert.Equal(3, Application.loadedLevel);
        Assert.Equal(5, LevelModeBuilding.level);
        Assert.Equal(6, InsantiateAiS.SpawnCount);
        Assert.Equal(5f, DisplayTimer.minutes);
        Assert.True(MissionSelectBuilding.isLevelMode);
        Assert.True(MissionSelectAssult.iszombies && !MissionSelectAssult.isLevelMode);
    }

    [Fact]
    public void HostageListSetsTheHostageCount()
    {
        EngineHost.Load<MissionSelectAssult>().Bomb_Disposal();
        EngineHost.Load<MissionSelectJungle>().Rescue_Hostage();
        HostageInsantiate.SpawnCount = 0;
        PlayerPrefs.SetInt("HostageJungle", 3);
        HostageSelectionJungle list = EngineHost.Load<HostageSelectionJungle>();
        list.lv_no = 4;
        EngineHost.Frame();
        Assert.False(list.locked3.activeSelf);

        list.L3();
        Assert.Equal(4, Application.loadedLevel);
        Assert.Equal(3, HostageSelectionJungle.level);
        Assert.Equal(2, HostageInsantiate.SpawnCount);
        Assert.Equal(4, InsantiateAiS.SpawnCount);
        Assert.Equal(4f, DisplayTimer.minutes);
        Assert.True(MissionSelectJungle.isHostage && !MissionSelectJungle.isLevelMode);
    }

    [Fact]
    public void BombListSetsTheBombCount()
    {
        EngineHost.Load<MissionSelectAssult>().Rescue_Hostage();
        EngineHost.Load<MissionSelectBuilding>().Bomb_Disposal();
        bombsInsantiate.SpawnCount = 0;
        PlayerPrefs.SetInt("bombbuilding", 4);
        BombSelectionBuilding list = EngineHost.Load<BombSelectionBuilding>();
        list.lv_no = 3;
        EngineHost.Frame();
        Assert.False(list.locked4.activeSelf);

        list.L4();
        Assert.True(list.level_loading.activeSelf);
        Assert.Equal(3, Application.loadedLevel);
        Assert.Equal(4, BombSelectionBuilding.level);
        Assert.Equal(2, bombsInsantiate.SpawnCount);
        Assert.Equal(5, InsantiateAiS.SpawnCount);
        Assert.Equal(5f, DisplayTimer.minutes);
        Assert.True(MissionSelectBuilding.isbombsDisposal && !MissionSelectBuilding.isLevelMode);
    }

    [Fact]
    public void ZombieListSetsTheZombieCount()
    {
        EngineHost.Load<MissionSelectAssult>().Zombies();
        PlayerPrefs.SetInt("ZombieAssult", 8);
        ZombieSelectionAssult list = EngineHost.Load<ZombieSelectionAssult>();
        list.lv_no = 2;
        EngineHost.Frame();

        list.L8();
        Assert.True(list.level_loading.activeSelf);
        Assert.Equal(2, Application.loadedLevel);
        Assert.Equal(8, ZombieSelectionAssult.level);
        Assert.Equal(8, InsantiateAiZombies.SpawnCount);
        Assert.Equal(7f, DisplayTimer.minutes);
        Assert.True(MissionSelectAssult.iszombies && !MissionSelectAssult.isLevelMode);

        ZombieMap1 dust = EngineHost.Load<ZombieMap1>();
        dust.lv_no = 5;
        dust.L1();
        Assert.Equal(5, Application.loadedLevel);
        Assert.Equal(2, InsantiateAiZombies.SpawnCount);
    }

    [Fact]
    public void MapListPagesTintsAndPlaysTheChosenLevel()
    {
        PlayerPrefs.SetInt("maplevel3", 11);
        MapThree map = EngineHost.Load<MapThree>();
        map.locked = new Color(1f, 0f, 0f);
        map.unlocked = Color.white;
        EngineHost.Frame();
        map.Next();
        EngineHost.Frame();
        Assert.True(map._fiften.activeSelf && map.Back_bt.activeSelf);
        Assert.False(map._tenn.activeSelf || map._thirty.activeSelf);
        Assert.Equal(map.locked, map.locked11.color);
        Assert.Equal(map.unlocked, map.locked12.color);

        map.L11();
        map.Play_mission();
        Assert.Equal(4, Application.loadedLevel);
        Assert.Equal(11, MapThree.level);
        Assert.Equal(11, InsantiateAI.DeadCount);
        Assert.Equal(8f, DisplayTimer.minutes);
    }

    [Fact]
    public void ZombieSpawnerPlacesItsCountOnceSwitchedOn()
    {
        InsantiateAiZombies.SpawnCount = 4;
        InsantiateAiZombies spawner = EngineHost.Load<InsantiateAiZombies>();
        spawner.enabled = false;
        EngineHost.Frames(3);
        Assert.DoesNotContain(Named("enemies"), o => o.name.EndsWith("(Clone)"));

        spawner.enabled = true;
        EngineHost.Frames(10);
        Assert.Equal(4, Named("enemies").Count(o => o.name.EndsWith("(Clone)")));
        Assert.Equal(4, InsantiateAiZombies.total_zombies);
        Assert.Equal(0, InsantiateAiZombies.SpawnCount);
    }

    [Fact]
    public void TimerCountsDownInScaledTimeAndEndsTheGame()
    {
        DisplayTimer.minutes = 2f;
        DisplayTimer timer = EngineHost.Load<DisplayTimer>();
        EngineHost.Frame(30f);
        Assert.Equal("1:30", timer.timer_text.text);
        Assert.Equal(0.5f, DisplayTimer.timing);
        Assert.False(DisplayTimer.isGameOver);

        Time.timeScale = 0f;
        EngineHost.Frame(30f);
        Assert.Equal(1.5f, DisplayTimer.minutes);

        Time.timeScale = 1f;
        EngineHost.Frame(120f);
        Assert.Equal("0:00", timer.timer_text.text);
        Assert.Equal(2f, DisplayTimer.timing);
        Assert.True(DisplayTimer.isGameOver);
    }
}
