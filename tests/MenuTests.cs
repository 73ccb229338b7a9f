/*
 * Drives the menu screens through their button handlers and checks what each leaves behind:
 * visible panels, tab tints, saved PlayerPrefs, the scene index loaded and the static values later
 * mission scenes read. Each test loads a menu component, runs a frame so its start-up code has
 * run, then calls handlers and asserts. Several tests first choose a mode on one area's selector
 * and a different mode on another area's. The final assertions then show that a level list writes
 * only the flags of its own area.
 */
using System;
using UnityEngine;
using Xunit;

public class MenuTests : SceneTest
{
    [Fact]
    public void AreaTabShowsItsPanelsAndHighlightsItsTab()
    {
        // The frame runs before the tint below is set, so the green tint is still in place when
        // jungle() is called.
        MAINSelection menu = EngineHost.Load<MAINSelection>();
        EngineHost.Frame();
        // A non-white tint on another tab gives the white check meaning: jungle() has to reset the
        // other tab buttons' colour.
        menu.buildingb.image.color = new Color(0f, 1f, 0f);
        // Cleared so that the last assertion sees only the banner request made by the tab switch.
        AdsManager.Instance.asked.Clear();
        menu.jungle();

        Assert.True(menu.jungle_level.activeSelf && menu.Sjungle_level.activeSelf);
        Assert.False(menu.dust_level.activeSelf || menu.Sdust_level.activeSelf || menu.building_level.activeSelf
            || menu.Sbuilding_level.activeSelf || menu.Assult_level.activeSelf || menu.SAssult_level.activeSelf);
        Assert.True(menu.junglegb.GetComponent<TweenColor>().enabled);
        Assert.False(menu.dustb.GetComponent<TweenColor>().enabled || menu.buildingb.GetComponent<TweenColor>().enabled
            || menu.assultb.GetComponent<TweenColor>().enabled);
        Assert.Equal(Color.white, menu.buildingb.image.color);
        Assert.Equal(new[] { menu.audioclip }, Playing());
        Assert.Equal(new[] { "ShowBannerAtTop" }, AdsManager.Instance.asked);
    }

    [Fact]
    public void MapTabShowsTheChosenMapAndSavesIt()
    {
        MapSelection maps = EngineHost.Load<MapSelection>();
        maps.highlighted = new Color(1f, 0f, 0f);
        // Map3 runs before the frame, and its choice is expected to be saved as 3 under "counter".
        maps.Map3();
        EngineHost.Frame();

        Assert.Equal(3, PlayerPrefs.GetInt("counter"));
        Assert.Equal("MAP 3", maps.Map_tite.text);
        Assert.True(maps.Map_3.activeSelf);
        Assert.False(maps.Map_1.activeSelf || maps.Map_2.activeSelf || maps.Map_4.activeSelf);
        Assert.Equal(maps.highlighted, maps.Map3_Button.color);
        Assert.Equal(maps.normal, maps.Map1_Button.color);
    }

    [Fact]
    public void MissionTypeSetsOneFlagAndTheDustScreenFollowsIt()
    {
        LevelController dust = EngineHost.Load<LevelController>();
        // Both screens are loaded together because the dust screen reads the MissionSelect flags,
        // which are static, and is not handed the selector.
        MissionSelect modes = EngineHost.Load<MissionSelect>();
        modes.Bomb_Disposal();
        // The frame comes after the choice, because the dust screen is only expected to show it
        // after an update.
        EngineHost.Frame();

        Assert.True(dust.bombdisposal.activeSelf && dust.play_bombdisposal.activeSelf && dust.close_bombdisposal.activeSelf);
        Assert.False(dust.level_mode.activeSelf || dust.play_level_mode.activeSelf);
        Assert.True(dust.bombseletion.enabled && !dust.managersele.enabled);

        // A second choice shows the flags are exclusive: choosing hostage clears the bomb flag,
        // and the bomb panels and selection are switched off.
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
        // With 5 saved, level 5 is open and level 6 keeps its padlock.
        PlayerPrefs.SetInt("levelBuilding", 5);
        LevelModeBuilding list = EngineHost.Load<LevelModeBuilding>();
        EngineHost.Frame();
        Assert.False(list.locked5.activeSelf);
        Assert.True(list.locked6.activeSelf);

        // A locked level does nothing: no scene is loaded, so loadedLevel stays 0, and the padlock
        // stays shown.
        list.L6();
        Assert.Equal(0, Application.loadedLevel);
        Assert.True(list.locked6.activeSelf);

        // Worked case for building level mode at level 5: scene 3 loads, with 6 enemies and a 5
        // minute clock, and the Assult flags set earlier are left as they were.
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
        // Zeroed first so that the 2 asserted afterwards can only have come from L3.
        HostageInsantiate.SpawnCount = 0;
        PlayerPrefs.SetInt("HostageJungle", 3);
        HostageSelectionJungle list = EngineHost.Load<HostageSelectionJungle>();
        // lv_no picks the scene index to load; the other lists show the same (3 loads scene 3, 2
        // loads 2, 5 loads 5).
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

    [Theory]
    [InlineData(typeof(HostageSelection), "level2")]
    [InlineData(typeof(HostageSelectionAssult), "HostageAssult")]
    [InlineData(typeof(HostageSelectionBuilding), "HostageBuilding")]
    [InlineData(typeof(HostageSelectionJungle), "HostageJungle")]
    public void HostageListOpensPadlockFifteenAtFifteen(Type list, string key)
    {
        PlayerPrefs.SetInt(key, 14);
        // dynamic resolves locked15 at run time, because the four list types share no shown base
        // type.
        dynamic at14 = EngineHost.Load(list);
        EngineHost.Frame();
        Assert.True(at14.locked15.activeSelf);

        PlayerPrefs.SetInt(key, 15);
        // A fresh instance is loaded for the new value, so each check sees a list's start-up
        // state.
        dynamic at15 = EngineHost.Load(list);
        EngineHost.Frame();
        Assert.False(at15.locked15.activeSelf);
    }

    [Fact]
    public void BombListSetsTheBombCount()
    {
        EngineHost.Load<MissionSelectAssult>().Rescue_Hostage();
        EngineHost.Load<MissionSelectBuilding>().Bomb_Disposal();
        bombsInsantiate.SpawnCount = 0;
        PlayerPrefs.SetInt("bombbuilding", 4);
        BombSelectionBuilding list = EngineHost.Load<BombSelectionBuilding>();
        // Worked case for a building bomb level: 4 loads scene 3 with 2 bombs, 5 enemies and 5
        // minutes.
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

        // The dust map's zombie list overwrites the count just set: L1 with lv_no 5 loads scene 5
        // and leaves 2 zombies instead of 8.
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
        // Two distinct colours make it visible which of the two each padlock button receives.
        map.locked = new Color(1f, 0f, 0f);
        map.unlocked = Color.white;
        EngineHost.Frame();
        // Next pages from the first page to the 11–15 page and shows the Back button.
        map.Next();
        EngineHost.Frame();
        Assert.True(map._fiften.activeSelf && map.Back_bt.activeSelf);
        Assert.False(map._tenn.activeSelf || map._thirty.activeSelf);
        // With 11 saved, the button for level 11 is expected in the colour named locked and level
        // 12 in the one named unlocked.
        Assert.Equal(map.locked, map.locked11.color);
        Assert.Equal(map.unlocked, map.locked12.color);

        // L11 only selects the level; Play_mission loads scene 4 with 11 as the dead count and an
        // 8 minute clock.
        map.L11();
        map.Play_mission();
        Assert.Equal(4, Application.loadedLevel);
        Assert.Equal(11, MapThree.level);
        Assert.Equal(11, InsantiateAI.DeadCount);
        Assert.Equal(8f, DisplayTimer.minutes);
    }
}
