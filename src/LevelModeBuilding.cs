/*
 * Runs the level-select screen for the building map. On Start it reads the saved progress number
 * under the levelBuilding key and shows or hides a lock overlay for levels 2 to 15. Each handler
 * from L2 to L15 checks that same number before it writes the chosen level, spawn count and timer
 * minutes into static fields and loads build index 3; L1 writes them without a check. Static
 * fields carry the choice across the scene change, where instance fields on this object would be
 * lost with the scene. Next and Back move page, and Update keeps it in range.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class LevelModeBuilding : MonoBehaviour
{
	public int lv_no;

	/// <summary>
	/// Play_clip puts audioclip on this source before each play, so any clip the source held before
	/// is replaced.
	/// </summary>
	public AudioSource audio_source;
	public AudioClip audioclip;

	/// <summary>
	/// Start hides it, and it is switched on right before every LoadLevel call in this class.
	/// </summary>
	public GameObject level_loading;

	/// <summary>
	/// Static, so it is shared and outlives a scene load. Start, close_weapon_www and the locked
	/// branches of L2 to L15 set it to false. Play_mission loads a scene only while it is true.
	/// </summary>
	public static bool isLevel_clicked;

	public Color locked ;
	public Color unlocked;


	/// <summary>
	/// Lock overlays, one each for levels 2 to 15; level 1 has none because L1 never checks
	/// progress. Start activates overlay N when the saved levelBuilding value is below N.
	/// </summary>
	public GameObject locked2;
	public GameObject locked3;
	public GameObject locked4;
	public GameObject locked5;
	public GameObject locked6;
	public GameObject locked7;
	/// <summary>
	/// Grid page index, moved by Next and Back and pulled back into 0 to 2 by Update.
	/// </summary>
	private int page ;

	public GameObject locked8;
	public GameObject locked9;
	public GameObject locked10;
	public GameObject locked11;
	public GameObject locked12;
	public GameObject locked13;
	public GameObject locked14;
	public GameObject locked15;

	/// <summary>
	/// Static, so the chosen level number, 1 to 15, can still be read after LoadLevel replaces this
	/// scene.
	/// </summary>
	public static int level;


	public void Play_clip()
	{
		audio_source.clip = audioclip;
		audio_source.Play();

	}
	void Start () {



		// Resets Time.timeScale to 1 so that time-based updates run at normal speed here, whatever
		// value an earlier scene left behind.
		Time.timeScale = 1;
		level_loading.SetActive (false);

		// Clears any selection left over in the static flag from an earlier visit to this screen.
		isLevel_clicked = false;
		page = 0;
		// PlayerPrefs.GetInt returns 0 when the key is missing, so with no saved progress every
		// lock from 2 to 15 is shown. Each block hides lock N when the stored value is at least N.
		// For example, a stored 5 hides locks 2 to 5 and leaves 6 to 15 shown.
		if (PlayerPrefs.GetInt ("levelBuilding") >= 2) {
			locked2.SetActive (false);
		} else {
			locked2.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("levelBuilding") >= 3) {
			locked3.SetActive (false);
		} else {
			locked3.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("levelBuilding") >= 4) {
			locked4.SetActive (false);
		} else {
			locked4.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("levelBuilding") >= 5) {
			locked5.SetActive (false);
		} else {
			locked5.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("levelBuilding") >= 6) {
			locked6.SetActive (false);
		} else {
			locked6.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("levelBuilding") >= 7) {
			locked7.SetActive (false);
		} else {
			locked7.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("levelBuilding") >= 8) {
			locked8.SetActive (false);
		} else {
			locked8.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("levelBuilding") >= 9) {
			locked9.SetActive (false);
		} else {
			locked9.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("levelBuilding") >= 10) {
			locked10.SetActive (false);
		} else {
			locked10.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("levelBuilding") >= 11) {
			locked11.SetActive (false);
		} else {
			locked11.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("levelBuilding") >= 12) {
			locked12.SetActive (false);
		} else {
			locked12.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("levelBuilding") >= 13) {
			locked13.SetActive (false);
		} else {
			locked13.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("levelBuilding") >= 14) {
			locked14.SetActive (false);
		} else {
			locked14.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("levelBuilding") >= 15) {
			locked15.SetActive (false);
		} else {
			locked15.SetActive (true);
		}

	}
	public void Next()
	{
		// page can reach 3 here, or -1 after Back, until the next Update pulls it back into range.
		page++;
	}
	public void Back()
	{
		page--;
	}
	/// <summary>
	/// Clamps page to the range 0 to 2 each frame.
	/// </summary>
	void Update () {
		if (page <= 0) {
			page = 0;
		}
		if (page >= 2) {
			page = 2;
		}

	}

	public void close_weapon_www()
	{	Play_clip ();
		// After this, Play_mission only plays the click until the flag is set again.
		isLevel_clicked = false;

	}

	public void Play_mission(){
		Play_clip ();
		// While the flag is false the click only plays the sound and nothing loads.
		if (isLevel_clicked) {
			level_loading.SetActive (true);
			// Loads by build index, so the result depends on the scene order in the build
			// settings.
			Application.LoadLevel (3);
		}
	}
	/// <summary>
	/// Level 1 has no progress check, so it always loads. Its values are SpawnCount 2 and 2
	/// minutes. The statics are written before LoadLevel because static fields keep their values
	/// across the scene change.
	/// </summary>
	public void L1()
	{
		Play_clip ();
		level = 1;
		MissionSelectBuilding.isLevelMode = true;
		InsantiateAiS.SpawnCount = 2;
		print ("before game play" + InsantiateAiS.SpawnCount);
		DisplayTimer.minutes = 2;
		level_loading.SetActive (true);
		Application.LoadLevel (3);
	}
	public void L2()
	{
		// This uses the same test as Start. With levelBuilding at 2 or more it writes level 2,
		// spawn count 3 and 2 minutes, then loads index 3. Otherwise it shows the lock and clears
		// isLevel_clicked, and no click sound plays in that branch.
		if (PlayerPrefs.GetInt ("levelBuilding") >= 2) {

			Play_clip ();

			locked2.SetActive (false);
			level = 2;
			MissionSelectBuilding.isLevelMode = true;
			InsantiateAiS.SpawnCount = 3;
			DisplayTimer.minutes = 2;
			level_loading.SetActive (true);
			Application.LoadLevel (3);
		} else {
			locked2.SetActive (true);

			isLevel_clicked = false;
		}
	}
	public void L3()
	{

		// Unlocks at a stored 3; level 3 gets spawn count 4 and 3 minutes.
		if (PlayerPrefs.GetInt ("levelBuilding") >= 3) {
			Play_clip ();

			locked3.SetActive (false);
			level = 3;
			MissionSelectBuilding.isLevelMode = true;
			InsantiateAiS.SpawnCount = 4;
			DisplayTimer.minutes = 3;
			level_loading.SetActive (true);
			Application.LoadLevel (3);
		} else {
			locked3.SetActive (true);

			isLevel_clicked = false;
		}

	}
	public void L4()
	{
		if (PlayerPrefs.GetInt ("levelBuilding") >= 4) {
			Play_clip ();
			locked4.SetActive (false);
			level = 4;
			MissionSelectBuilding.isLevelMode = true;
			InsantiateAiS.SpawnCount = 5;
			DisplayTimer.minutes = 4;
			level_loading.SetActive (true);
			Application.LoadLevel (3);
		} else {
			locked4.SetActive (true);

			isLevel_clicked = false;
		}
	}
	public void L5()
	{
		if (PlayerPrefs.GetInt ("levelBuilding") >= 5) {
			Play_clip ();
			locked5.SetActive (false);
			level = 5;
			MissionSelectBuilding.isLevelMode = true;
			InsantiateAiS.SpawnCount = 6;
			DisplayTimer.minutes = 5;
			level_loading.SetActive (true);
			Application.LoadLevel (3);
		} else {
			locked5.SetActive (true);

			isLevel_clicked = false;
		}
	}
	public void L6()
	{
		if (PlayerPrefs.GetInt ("levelBuilding") >= 6) {
			Play_clip ();
			locked6.SetActive (false);
			level = 6;
			MissionSelectBuilding.isLevelMode = true;
			InsantiateAiS.SpawnCount = 7;
			DisplayTimer.minutes = 5;
			level_loading.SetActive (true);
			Application.LoadLevel (3);
		} else {
			locked6.SetActive (true);

			isLevel_clicked = false;
		}
	}
	public void L7()
	{
		// In the locked branch of L7, only isLevel_clicked is cleared, and locked7 stays as Start
		// set it.
		if (PlayerPrefs.GetInt ("levelBuilding") >= 7) {
			Play_clip ();
			locked7.SetActive (false);
			level = 7;
			MissionSelectBuilding.isLevelMode = true;
			InsantiateAiS.SpawnCount = 8;
			DisplayTimer.minutes = 5;
			level_loading.SetActive (true);
			Application.LoadLevel (3);
		} else {

			isLevel_clicked = false;
		}
	}
	public void L8()
	{
		// From L8 to L15 neither branch touches the lock overlay, so its state comes only from
		// Start.
		if (PlayerPrefs.GetInt ("levelBuilding") >= 8) {
			Play_clip ();

			level = 8;
			MissionSelectBuilding.isLevelMode = true;
			InsantiateAiS.SpawnCount = 9;
			DisplayTimer.minutes = 6;
			level_loading.SetActive (true);
			Application.LoadLevel (3);
		} else {


			isLevel_clicked = false;
		}
	}
	public void L9()
	{
		if (PlayerPrefs.GetInt ("levelBuilding") >= 9) {
			Play_clip ();

			level = 9;
			MissionSelectBuilding.isLevelMode = true;
			// Spawn count stays at 9, the same as level 8, while minutes drop from 6 to 5. Values
			// are fixed for each level and are not computed from the level number.
			InsantiateAiS.SpawnCount = 9;
			DisplayTimer.minutes = 5;
			level_loading.SetActive (true);
			Application.LoadLevel (3);
		} else {


			isLevel_clicked = false;
		}
	}
	public void L10()
	{
		if (PlayerPrefs.GetInt ("levelBuilding") >= 10) {
			Play_clip ();

			level = 10;
			MissionSelectBuilding.isLevelMode = true;
			InsantiateAiS.SpawnCount = 10;
			DisplayTimer.minutes = 8;
			level_loading.SetActive (true);
			Application.LoadLevel (3);
		} else {


			isLevel_clicked = false;
		}
	}
	public void L11()
	{
		if (PlayerPrefs.GetInt ("levelBuilding") >= 11) {
			Play_clip ();

			level = 11;
			MissionSelectBuilding.isLevelMode = true;
			InsantiateAiS.SpawnCount = 11;
			DisplayTimer.minutes = 8;
			level_loading.SetActive (true);
			Application.LoadLevel (3);
		} else {


			isLevel_clicked = false;
		}
	}
	public void L12()
	{
		if (PlayerPrefs.GetInt ("levelBuilding") >= 12) {
			Play_clip ();

			level = 12;
			MissionSelectBuilding.isLevelMode = true;
			InsantiateAiS.SpawnCount = 11;
			DisplayTimer.minutes = 7;
			level_loading.SetActive (true);
			Application.LoadLevel (3);
		} else {


			isLevel_clicked = false;
		}
	}
	public void L13()
	{
		if (PlayerPrefs.GetInt ("levelBuilding") >= 13) {
			Play_clip ();

			level = 13;
			MissionSelectBuilding.isLevelMode = true;
			InsantiateAiS.SpawnCount = 12;
			// Minutes fall to 3 here, after 7 for level 12, while spawn count still rises to 12.
			DisplayTimer.minutes = 3;
			level_loading.SetActive (true);
			Application.LoadLevel (3);
		} else {


			isLevel_clicked = false;
		}
	}
	public void L14()
	{
		if (PlayerPrefs.GetInt ("levelBuilding") >= 14) {
			Play_clip ();

			level = 14;
			MissionSelectBuilding.isLevelMode = true;
			InsantiateAiS.SpawnCount = 13;
			DisplayTimer.minutes = 2;
			level_loading.SetActive (true);
			Application.LoadLevel (3);
		} else {


			isLevel_clicked = false;
		}
	}
	public void L15()
	{
		if (PlayerPrefs.GetInt ("levelBuilding") >= 15) {
			Play_clip ();

			level = 15;
			MissionSelectBuilding.isLevelMode = true;
			// Spawn count rises from 13 at level 14 to 15 here, the highest value in this class.
			InsantiateAiS.SpawnCount = 15;
			DisplayTimer.minutes = 4;
			level_loading.SetActive (true);
			Application.LoadLevel (3);
		} else {


			isLevel_clicked = false;
		}
	}
}
