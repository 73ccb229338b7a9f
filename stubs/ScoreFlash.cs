// Stand-in for the score-flash kit (an outside kit, not here and not to be had from a registry):
// a message pushed is "shown" by being kept as the last one shown, for the start and the tests
// to read. Nothing is drawn.
using UnityEngine;

public static class ScoreFlash
{
    public static string last;

    public static void Push(string message) { last = message; }
}

public class ScoreFlashLayout : MonoBehaviour
{
    public string last;

    public void Push(string message) { last = message; }
}
