using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The mission clock. The level lists, Restart and Next set minutes before the run; each frame
/// takes the scaled time off it, so a pause stops the clock, and isGameOver is set at zero.
/// </summary>
public class DisplayTimer : MonoBehaviour {
	public Text timer_text;
	public static float minutes;
	/// <summary>
	/// Full length of the current run, in minutes.
	/// </summary>
	public static float another_timing;
	/// <summary>
	/// Minutes played so far in this run, to two decimals, shown by the dialogs.
	/// </summary>
	public static float timing;
	public static bool isGameOver;

	void Start () {
		isGameOver = false;
		another_timing = minutes;
	}

	void Update () {
		minutes -= Time.deltaTime / 60f;
		if (minutes <= 0) {
			minutes = 0;
			isGameOver = true;
		}
		timing = (float)System.Math.Round (another_timing - minutes, 2);
		int seconds = (int)(minutes * 60f);
		timer_text.text = seconds / 60 + ":" + (seconds % 60).ToString ("00");
	}
}
