using System;
using UnityEngine;
using Xunit;

public class MendTests : SceneTest
{
    public MendTests() { Mission.Fresh(); }

    [Theory]
    [InlineData(typeof(InGame))]
    [InlineData(typeof(InGameBuilding))]
    [InlineData(typeof(InGameBank))]
    public void ClearedLevelShowsItsTimingOnTheClearedDialog(Type mission)
    {
        EngineHost.Load<MissionSelect>().Level_Mode();
        EngineHost.Load<MissionSelectBuilding>().Level_Mode();
        EngineHost.Load<MissionSelectJungle>().Level_Mode();
        InsantiateAiS.SpawnCount = 2;
        DisplayTimer.minutes = 2f;
        dynamic scene = EngineHost.Load(mission);
        EngineHost.Load<DisplayTimer>();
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

    [Theory]
    [InlineData(typeof(HostageSelection), "level2")]
    [InlineData(typeof(HostageSelectionAssult), "HostageAssult")]
    [InlineData(typeof(HostageSelectionBuilding), "HostageBuilding")]
    [InlineData(typeof(HostageSelectionJungle), "HostageJungle")]
    public void HostageListOpensPadlockFifteenAtFifteen(Type list, string key)
    {
        PlayerPrefs.SetInt(key, 14);
        dynamic at14 = EngineHost.Load(list);
        EngineHost.Frame();
        Assert.True(at14.locked15.activeSelf);

        PlayerPrefs.SetInt(key, 15);
        dynamic at15 = EngineHost.Load(list);
        EngineHost.Frame();
        Assert.False(at15.locked15.activeSelf);
    }
}
