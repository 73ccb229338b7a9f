using System.Linq;
using UnityEngine;
using Xunit;

public class EngineJobTests : SceneTest
{
    [Fact]
    public void MapTabShowsTheChosenMapAndSavesIt()
    {
        MapSelection maps = EngineHost.Load<MapSelection>();
        maps.highlighted = new Color(1f, 0f, 0f);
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
    public void SpawnersPlaceTheSetNumberOfCopiesAtTheSpawnPoints()
    {
        InsantiateAiS.SpawnCount = 3;
        InsantiateAiS spawner = EngineHost.Load<InsantiateAiS>();
        for (int i = 0; i < 15; i++) spawner.points[i].transform.position = new Vector3(i, 0f, 0f);
        EngineHost.Frames(10);

        GameObject[] copies = Named("enemies").Where(o => o.name.EndsWith("(Clone)")).ToArray();
        Assert.Equal(3, copies.Length);
        Assert.Equal(3, InsantiateAiS.total_bombs);
        Assert.All(copies, c => Assert.Contains(spawner.points, p => p.transform.position.x == c.transform.position.x));
    }
}
