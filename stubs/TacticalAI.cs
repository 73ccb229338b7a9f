// Stand-in for the enemy-AI kit (TacticalAI, an outside kit, not here and not to be had from a
// registry). Only its kill and hit counts are used. Deciding that an enemy dies is the kit's work,
// which the host plays: the start and the tests count deaths and hits in these statics.
namespace TacticalAI
{
    public class HealthScript : UnityEngine.MonoBehaviour
    {
        // Enemies killed, and hits by head and by body.
        public static int death_counter;
        public static int head_shots_counter;
        public static int Body_shots_counter;
    }
}
