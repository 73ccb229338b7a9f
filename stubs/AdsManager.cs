// Stand-in for the ad service (AdsManager, an outside service, not here and not to be had from a
// registry): there without a scene object; each ad asked for is recorded by name in asked, for the
// start and the tests to read. No ad is shown.
using System.Collections.Generic;

public class AdsManager
{
    public static readonly AdsManager Instance = new AdsManager();

    public readonly List<string> asked = new List<string>();

    public void ShowBannerAtTop() { asked.Add("ShowBannerAtTop"); }
    public void LevelPauseddd() { asked.Add("LevelPauseddd"); }
    public void LevelFailleddd() { asked.Add("LevelFailleddd"); }
    public void LevelCompleteee() { asked.Add("LevelCompleteee"); }
}
