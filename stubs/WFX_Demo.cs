// Stand-in for the effects demo's controller (WFX_Demo, an outside kit's demo, not here and not to
// be had from a registry): spawnParticle makes a copy of its particle prefab.
using UnityEngine;

public class WFX_Demo : MonoBehaviour
{
    public GameObject particle;

    public GameObject spawnParticle() { return Instantiate(particle); }
}
