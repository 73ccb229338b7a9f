/*
 * Drives a level-select screen with three paged panels of level buttons and fifteen level
 * handlers. Next and Back only move a page counter. Each frame, Update turns that counter into
 * which panel and arrows are visible, and recolours the lock images from the saved progress value.
 * Each L handler checks that value, then writes the chosen level, an InsantiateAI.DeadCount and a
 * DisplayTimer.minutes into static fields and marks a selection. Play_mission does nothing until
 * one of those handlers has succeeded.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

/// <summary>
/// Three level groups are paged (page 0, 1, 2), and the save key "maplevel2" gates levels 2 to 15.
/// A chosen level is handed on through static fields, which keep their values when Play_mission
/// loads scene 3.
/// </summary>
public class MapTwo : MonoBehaviour {
	public GameObject level_loading;
	/// <summary>
	/// True only after a successful L call. A later click on a level that is still below the saved
	/// value sets it back to false, so an earlier valid choice is dropped and Play_mission stays
	/// idle.
	/// </summary>
	bool isLevel_clicked;
	public GameObject next_bt;
	public GameObject Back_bt;
	public GameObject _tenn;
	public GameObject _fiften;
	public GameObject _thirty;
	public Color locked;
	public Color unlocked;
	public Image locked2;
	public Image locked3;
	public Image locked4;
	public Image locked5;
	public Image locked6;
	public Image locked7;
	/// <summary>
	/// Next and Back can leave this outside 0..2 for the rest of a frame, until Update pulls it
	/// back.
	/// </summary>
	int page;
	public Image locked8;
	public Image locked9;
	public Image locked10;
	public Image locked11;
	public Image locked12;
	public Image locked13;
	public Image locked14;
	public Image locked15;
	/// <summary>
	/// Only L1..L15 write this. A click on a gated level leaves the earlier value in place.
	/// </summary>
	public static int level;

	/// <summary>
	/// Resets the page and the selection when the scene starts. The static level is not reset, so
	/// it keeps its last value until another L call.
	/// </summary>
	void Start() {
		level_loading.SetActive (false);
		isLevel_clicked = false;
		page = 0;
	}

	public void Next () {
		// There is no bound here. Update clamps page on the next frame, so extra presses past either
		// end have no effect.
		page = page + 1;
	}

	public void Back () {
		page = page - 1;
	}

	void Update () {
		// Only one group and the right arrows are shown for each page. The clamps below keep page in
		// 0..2, so the checks must stay range tests and not exact equality.
		if (page <= 0) {
			// For example, three Back presses from page 0 give -3, which becomes 0 here.
			page = 0;
			Back_bt.SetActive (false);
			next_bt.SetActive (true);
			_tenn.SetActive (true);
			_thirty.SetActive (false);
			_fiften.SetActive (false);
		}

		// This exact test is reached after the first block, so an underflowed value has already
		// become 0 by now.
		if (page == 1) {
			Back_bt.SetActive (true);
			next_bt.SetActive (true);
			_tenn.SetActive (false);
			_thirty.SetActive (false);
			_fiften.SetActive (true);
		}

		// For example, page 5 is set to 2 here, and the third panel is shown.
		if (page >= 2) {
			Back_bt.SetActive (true);
			next_bt.SetActive (false);
			page = 2;
			_tenn.SetActive (false);
			_thirty.SetActive (true);
			_fiften.SetActive (false);
		}

		// PlayerPrefs.GetInt gives 0 for a missing key, so with no save every image 2..15 gets the
		// unlocked colour. With a saved 5, images 2 to 5 get the locked colour and 6 to 15 get
		// unlocked.
		if (PlayerPrefs.GetInt ("maplevel2") >=2) {
			locked2.color=locked;
		} else { 
			locked2.color=unlocked;
		}

		if (PlayerPrefs.GetInt ("maplevel2") >=3) {
			locked3.color=locked;
		} else { 
			locked3.color=unlocked;
		}
		if (PlayerPrefs.GetInt ("maplevel2") >=4) {
			locked4.color=locked;
		} else { 
			locked4.color=unlocked;
		}

		if (PlayerPrefs.GetInt ("maplevel2") >=5) {
			locked5.color=locked;
		} else { 
			locked5.color=unlocked;
		}

		if (PlayerPrefs.GetInt ("maplevel2") >=6) {
			locked6.color=locked;
		} else { 
			locked6.color=unlocked;
		}

		if (PlayerPrefs.GetInt ("maplevel2") >=7) {
			locked7.color=locked;
		} else { 
			locked7.color=unlocked;
		}

		if (PlayerPrefs.GetInt ("maplevel2") >=8) {
			locked8.color=locked;
		} else { 
			locked8.color=unlocked;
		}

		if (PlayerPrefs.GetInt ("maplevel2") >=9) {
			locked9.color=locked;
		} else { 
			locked9.color=unlocked;
		}

		if (PlayerPrefs.GetInt ("maplevel2") >=10) {
			locked10.color=locked;
		} else { 
			locked10.color=unlocked;
		}

		if (PlayerPrefs.GetInt ("maplevel2") >=11) {
			locked11.color=locked;
		} else { 
			locked11.color=unlocked;
		}

		if (PlayerPrefs.GetInt ("maplevel2") >=12) {
			locked12.color=locked;
		} else { 
			locked12.color=unlocked;
		}

		if (PlayerPrefs.GetInt ("maplevel2") >=13) {
			locked13.color=locked;
		} else { 
			locked13.color=unlocked;
		}

		if (PlayerPrefs.GetInt ("maplevel2") >=14) {
			locked14.color=locked;
		} else { 
			locked14.color=unlocked;
		}

		if (PlayerPrefs.GetInt ("maplevel2") >=15) {
			locked15.color=locked;
		} else { 
			locked15.color=unlocked;
		}
	}

	/// <summary>
	/// Shows the loading object before loading build index 3, so it is visible while the scene
	/// change starts.
	/// </summary>
	public void Play_mission () {
		if (isLevel_clicked) {
			level_loading.SetActive (true);

			Application.LoadLevel (3);
		}
	}

	/// <summary>
	/// Has no save check, so level 1 can always be selected: 2 for DeadCount and 2 minutes.
	/// </summary>
	public void L1 () {
		level = 1;
		InsantiateAI.DeadCount=2;
		DisplayTimer.minutes = 2f;
		isLevel_clicked = true;
	}

	/// <summary>
	/// Each gated handler checks the saved value against its own level number, the same threshold
	/// Update uses for its image. Levels 2 to 7 set both DeadCount and minutes to the level plus
	/// one, so level 2 gives 3 and 3 minutes.
	/// </summary>
	public void L2 () {
		if (PlayerPrefs.GetInt ("maplevel2") >=2) {
			locked2.color=locked;
			level = 2;

			InsantiateAI.DeadCount=3;
			DisplayTimer.minutes = 3f;
			isLevel_clicked = true;
		} else {
			locked2.color=unlocked;
			isLevel_clicked = false;
		}
	}

	public void L3 () {
		if (PlayerPrefs.GetInt ("maplevel2") >=3) {
			locked3.color=locked;
			level = 3;

			InsantiateAI.DeadCount=4;
			DisplayTimer.minutes = 4f;
			isLevel_clicked = true;
		} else {
			locked3.color=unlocked;
			isLevel_clicked = false;
		}
	}

	public void L4 () {
		if (PlayerPrefs.GetInt ("maplevel2") >=4) {
			locked4.color=locked;
			level = 4;

			InsantiateAI.DeadCount=5;
			DisplayTimer.minutes = 5f;
			isLevel_clicked = true;
		} else {
			locked4.color=unlocked;
			isLevel_clicked = false;
		}
	}

	public void L5 () {
		if (PlayerPrefs.GetInt ("maplevel2") >=5) {
			locked5.color=locked;
			level = 5;

			InsantiateAI.DeadCount=6;
			DisplayTimer.minutes = 6f;
			isLevel_clicked = true;
		} else {
			locked5.color=unlocked;
			isLevel_clicked = false;
		}
	}

	public void L6 () {
		if (PlayerPrefs.GetInt ("maplevel2") >=6) {
			locked6.color=locked;
			level = 6;

			InsantiateAI.DeadCount=7;
			DisplayTimer.minutes = 7f;
			isLevel_clicked = true;
		} else {
			locked6.color=unlocked;
			isLevel_clicked = false;
		}
	}

	public void L7 () {
		if (PlayerPrefs.GetInt ("maplevel2") >=7) {
			locked7.color=locked;
			level = 7;

			InsantiateAI.DeadCount=8;
			DisplayTimer.minutes = 8f;
			isLevel_clicked = true;
		} else {
			locked7.color=unlocked;
			isLevel_clicked = false;
		}
	}

	public void L8 () {
		if (PlayerPrefs.GetInt ("maplevel2") >=8) {
			locked8.color=locked;
			level = 8;

			// From level 8 on the values are written out by hand and no longer follow level plus
			// one. Level 8 gives 8 and 7 minutes.
			InsantiateAI.DeadCount=8;
			DisplayTimer.minutes = 7f;
			isLevel_clicked = true;
		} else {
			locked8.color=unlocked;
			isLevel_clicked = false;
		}
	}

	public void L9 () {
		if (PlayerPrefs.GetInt ("maplevel2") >=9) {
			locked9.color=locked;
			level = 9;

			InsantiateAI.DeadCount=9;
			DisplayTimer.minutes = 8f;
			isLevel_clicked = true;
		} else {
			locked9.color=unlocked;
			isLevel_clicked = false;
		}
	}

	public void L10 () {
		if (PlayerPrefs.GetInt ("maplevel2") >=10) {
			locked10.color=locked;
			level = 10;

			InsantiateAI.DeadCount=10;
			DisplayTimer.minutes = 8f;
			isLevel_clicked = true;
		} else {
			locked10.color=unlocked;
			isLevel_clicked = false;
		}
	}

	public void L11 () {
		if (PlayerPrefs.GetInt ("maplevel2") >=11) {
			locked11.color=locked;
			level = 11;

			InsantiateAI.DeadCount=11;
			DisplayTimer.minutes = 8f;
			isLevel_clicked = true;
		} else {
			locked11.color=unlocked;
			isLevel_clicked = false;
		}
	}

	public void L12 () {
		if (PlayerPrefs.GetInt ("maplevel2") >=12) {
			locked12.color=locked;
			level = 12;

			InsantiateAI.DeadCount=11;
			DisplayTimer.minutes = 7f;
			isLevel_clicked = true;
		} else {
			locked12.color=unlocked;
			isLevel_clicked = false;
		}
	}

	public void L13 () {
		if (PlayerPrefs.GetInt ("maplevel2") >=13) {
			locked13.color=locked;
			level = 13;

			InsantiateAI.DeadCount=12;
			// The timer drops again for the last levels: 3 minutes here, then 2 and 1 for levels
			// 14 and 15.
			DisplayTimer.minutes = 3f;
			isLevel_clicked = true;
		} else {
			locked13.color=unlocked;
			isLevel_clicked = false;
		}
	}

	public void L14 () {
		if (PlayerPrefs.GetInt ("maplevel2") >=14) {
			locked14.color=locked;
			level = 14;

			InsantiateAI.DeadCount=13;
			DisplayTimer.minutes = 2f;
			isLevel_clicked = true;
		} else {
			locked14.color=unlocked;
			isLevel_clicked = false;
		}
	}

	/// <summary>
	/// The highest handler. It needs a saved value of at least 15, and it shares DeadCount 13 with
	/// level 14.
	/// </summary>
	public void L15 () {
		if (PlayerPrefs.GetInt ("maplevel2") >=15) {
			locked15.color=locked;
			level = 15;

			InsantiateAI.DeadCount=13;
			DisplayTimer.minutes = 1f;
			isLevel_clicked = true;
		} else {
			locked15.color=unlocked;
			isLevel_clicked = false;
		}
	}
}
