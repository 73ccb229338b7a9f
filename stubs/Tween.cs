// Stand-in for the tween kit (an outside kit, not here and not to be had from a registry): the
// colour tween on each area tab button, switched on and off by enabled. It tints nothing.
using UnityEngine;

public class TweenColor : MonoBehaviour { }
