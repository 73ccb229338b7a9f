using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts a new run of the engine stand-in: no scene objects, empty prefs, time running.
public abstract class SceneTest
{
    protected SceneTest() { EngineHost.Reset(); }

    protected static GameObject[] Named(string prefix)
    {
        return EngineHost.Objects.Where(o => o.name.StartsWith(prefix)).ToArray();
    }

    // The clips playing now.
    protected static AudioClip[] Playing()
    {
        return EngineHost.Objects.SelectMany(o => o.GetComponentsInChildren<AudioSource>(true))
            .Where(a => a.isPlaying).Select(a => a.clip).ToArray();
    }
}
