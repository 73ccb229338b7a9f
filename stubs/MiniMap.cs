// Stand-in for the minimap kit (an outside kit, not here and not to be had from a registry): the
// map's controller, switched on by enabled. It draws nothing.
using UnityEngine;

public class MapCanvasController : MonoBehaviour { }
