/*
 * Runs the level-select screen for the jungle map. It reads progress from the levelJungle key, and
 * every load goes to the scene whose build index is stored in lv_no. Start turns the lock overlay
 * for each level from 2 to 15 on or off from the saved number. Each handler from L2 to L15 repeats
 * that check before it writes level, spawn count and timer minutes into static fields and loads
 * the scene; L1 skips the check. Because the fields are static, the written values outlast the
 * scene load that replaces this object. isLevel_clicked gates Play_mission.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class LevelModeJungle : MonoBehaviour
{
	/// <summary>
	/// Build index loaded by Play_mission and by every handler from L1 to L15. No code here assigns
	/// it, so it keeps whatever value the inspector gave it.
	/// </summary>
	public int lv_no;

	public AudioSource audio_source;
	public AudioClip audioclip;

	public GameObject level_loading;

	/// <summary>
	/// Static flag that Play_mission needs to be true. Start, close_weapon_www and each locked
	/// branch set it to false.
	/// </summary>
	public static bool isLevel_clicked;

	public Color locked ;
	public Color unlocked;

	/// <summary>
	/// Overlays for levels 2 to 15, with none for level 1. Start shows overlay N while the saved
	/// levelJungle value is below N.
	/// </summary>
	public GameObject locked2;
	public GameObject locked3;
	public GameObject locked4;
	public GameObject locked5;
	public GameObject locked6;
	public GameObject locked7;
	/// <summary>
	/// Page index changed by Next and Back; Update keeps it between 0 and 2.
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
	/// Chosen level number, 1 to 15, held in a static so that it survives the scene load.
	/// </summary>
	public static int level;


	public void Play_clip()
	{
		// The clip is assigned again on every call, which replaces any clip already on the source.
		audio_source.clip = audioclip;
		audio_source.Play();

	}
	void Start () {



		// Sets the time scale back to 1 so that time-driven updates run normally whatever the
		// previous scene left it at.
		Time.timeScale = 1;
		level_loading.SetActive (false);
		isLevel_clicked = false;
		page = 0;
		// A missing key reads as 0, so no progress means locks 2 to 15 are all shown. With a
		// stored 8, for example, locks 2 to 8 are hidden and 9 to 15 stay visible.
		if (PlayerPrefs.GetInt ("levelJungle") >= 2) {
			locked2.SetActive (false);
		} else {
			locked2.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("levelJungle") >= 3) {
			locked3.SetActive (false);
		} else {
			locked3.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("levelJungle") >= 4) {
			locked4.SetActive (false);
		} else {
			locked4.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("levelJungle") >= 5) {
			locked5.SetActive (false);
		} else {
			locked5.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("levelJungle") >= 6) {
			locked6.SetActive (false);
		} else {
			locked6.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("levelJungle") >= 7) {
			locked7.SetActive (false);
		} else {
			locked7.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("levelJungle") >= 8) {
			locked8.SetActive (false);
		} else {
			locked8.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("levelJungle") >= 9) {
			locked9.SetActive (false);
		} else {
			locked9.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("levelJungle") >= 10) {
			locked10.SetActive (false);
		} else {
			locked10.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("levelJungle") >= 11) {
			locked11.SetActive (false);
		} else {
			locked11.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("levelJungle") >= 12) {
			locked12.SetActive (false);
		} else {
			locked12.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("levelJungle") >= 13) {
			locked13.SetActive (false);
		} else {
			locked13.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("levelJungle") >= 14) {
			locked14.SetActive (false);
		} else {
			locked14.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("levelJungle") >= 15) {
			locked15.SetActive (false);
		} else {
			locked15.SetActive (true);
		}

	}
	public void Next()
	{
		page++;
	}
	public void Back()
	{
		page--;
	}
	/// <summary>
	/// Keeps page within 0 to 2 after Next or Back. The clamp happens on the next frame, not at the
	/// moment of the change.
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
		isLevel_clicked = false;

	}

	public void Play_mission(){
		Play_clip ();
		// When isLevel_clicked is false the click only plays the sound.
		if (isLevel_clicked) {
			level_loading.SetActive (true);
			Application.LoadLevel (lv_no);
		}
	}
	/// <summary>
	/// The only handler that loads with no progress check: level 1, SpawnCount 2 and 2 minutes. All
	/// statics are set before LoadLevel, since loading tears down this scene and its instance
	/// state.
	/// </summary>
	public void L1()
	{
		Play_clip ();
		level = 1;
		MissionSelectJungle.isLevelMode = true;
		InsantiateAiS.SpawnCount = 2;
		print ("before game play" + InsantiateAiS.SpawnCount);
		DisplayTimer.minutes = 2;
		level_loading.SetActive (true);
		Application.LoadLevel (lv_no);
	}
	public void L2()
	{
		// With levelJungle at 2 or more this loads level 2 with spawn count 3 and 2 minutes. A
		// lower value shows the lock, clears the flag and skips the click sound.
		if (PlayerPrefs.GetInt ("levelJungle") >= 2) {
		
			Play_clip ();

			locked2.SetActive (false);
			level = 2;
			MissionSelectJungle.isLevelMode = true;
			InsantiateAiS.SpawnCount = 3;
			DisplayTimer.minutes = 2;
			level_loading.SetActive (true);
			Application.LoadLevel (lv_no);
		} else {
			locked2.SetActive (true);

			isLevel_clicked = false;
		}
	}
	public void L3()
	{

		if (PlayerPrefs.GetInt ("levelJungle") >= 3) {
			Play_clip ();

			locked3.SetActive (false);
			level = 3;
			MissionSelectJungle.isLevelMode = true;
			InsantiateAiS.SpawnCount = 4;
			DisplayTimer.minutes = 3;
			level_loading.SetActive (true);
			Application.LoadLevel (lv_no);
		} else {
			locked3.SetActive (true);

			isLevel_clicked = false;
		}

	}
	public void L4()
	{
		// Level 4 needs a stored 4 and gets spawn count 5 and 4 minutes.
		if (PlayerPrefs.GetInt ("levelJungle") >= 4) {
			Play_clip ();
			locked4.SetActive (false);
			level = 4;
			MissionSelectJungle.isLevelMode = true;
			InsantiateAiS.SpawnCount = 5;
			DisplayTimer.minutes = 4;
			level_loading.SetActive (true);
			Application.LoadLevel (lv_no);
		} else {
			locked4.SetActive (true);

			isLevel_clicked = false;
		}
	}
	public void L5()
	{
		if (PlayerPrefs.GetInt ("levelJungle") >= 5) {
			Play_clip ();
			locked5.SetActive (false);
			level = 5;
			MissionSelectJungle.isLevelMode = true;
			InsantiateAiS.SpawnCount = 6;
			DisplayTimer.minutes = 5;
			level_loading.SetActive (true);
			Application.LoadLevel (lv_no);
		} else {
			locked5.SetActive (true);

			isLevel_clicked = false;
		}
	}
	public void L6()
	{
		if (PlayerPrefs.GetInt ("levelJungle") >= 6) {
			Play_clip ();
			locked6.SetActive (false);
			level = 6;
			MissionSelectJungle.isLevelMode = true;
			InsantiateAiS.SpawnCount = 7;
			DisplayTimer.minutes = 5;
			level_loading.SetActive (true);
			Application.LoadLevel (lv_no);
		} else {
			locked6.SetActive (true);

			isLevel_clicked = false;
		}
	}
	public void L7()
	{
		// In the locked branch of L7 only the flag is cleared; locked7 keeps the state Start gave
		// it.
		if (PlayerPrefs.GetInt ("levelJungle") >= 7) {
			Play_clip ();
			locked7.SetActive (false);
			level = 7;
			MissionSelectJungle.isLevelMode = true;
			InsantiateAiS.SpawnCount = 8;
			DisplayTimer.minutes = 5;
			level_loading.SetActive (true);
			Application.LoadLevel (lv_no);
		} else {

			isLevel_clicked = false;
		}
	}
	public void L8()
	{
		// For L8 through L15 the overlays are never changed here, only by Start.
		if (PlayerPrefs.GetInt ("levelJungle") >= 8) {
			Play_clip ();

			level = 8;
			MissionSelectJungle.isLevelMode = true;
			InsantiateAiS.SpawnCount = 9;
			DisplayTimer.minutes = 6;
			level_loading.SetActive (true);
			Application.LoadLevel (lv_no);
		} else {
	

			isLevel_clicked = false;
		}
	}
	public void L9()
	{
		if (PlayerPrefs.GetInt ("levelJungle") >= 9) {
			Play_clip ();

			level = 9;
			MissionSelectJungle.isLevelMode = true;
			// Spawn count 9 repeats the level 8 value, and minutes go from 6 down to 5; each
			// level's numbers are written out rather than computed.
			InsantiateAiS.SpawnCount = 9;
			DisplayTimer.minutes = 5;
			level_loading.SetActive (true);
			Application.LoadLevel (lv_no);
		} else {


			isLevel_clicked = false;
		}
	}
	public void L10()
	{
		if (PlayerPrefs.GetInt ("levelJungle") >= 10) {
			Play_clip ();

			level = 10;
			MissionSelectJungle.isLevelMode = true;
			InsantiateAiS.SpawnCount = 10;
			DisplayTimer.minutes = 8;
			level_loading.SetActive (true);
			Application.LoadLevel (lv_no);
		} else {


			isLevel_clicked = false;
		}
	}
	public void L11()
	{
		if (PlayerPrefs.GetInt ("levelJungle") >= 11) {
			Play_clip ();

			level = 11;
			MissionSelectJungle.isLevelMode = true;
			InsantiateAiS.SpawnCount = 11;
			DisplayTimer.minutes = 8;
			level_loading.SetActive (true);
			Application.LoadLevel (lv_no);
		} else {


			isLevel_clicked = false;
		}
	}
	public void L12()
	{
		if (PlayerPrefs.GetInt ("levelJungle") >= 12) {
			Play_clip ();

			level = 12;
			MissionSelectJungle.isLevelMode = true;
			// Spawn count stays at 11 as it was for level 11, while minutes drop from 8 to 7.
			InsantiateAiS.SpawnCount = 11;
			DisplayTimer.minutes = 7;
			level_loading.SetActive (true);
			Application.LoadLevel (lv_no);
		} else {


			isLevel_clicked = false;
		}
	}
	public void L13()
	{
		if (PlayerPrefs.GetInt ("levelJungle") >= 13) {
			Play_clip ();

			level = 13;
			MissionSelectJungle.isLevelMode = true;
			InsantiateAiS.SpawnCount = 12;
			DisplayTimer.minutes = 3;
			level_loading.SetActive (true);
			Application.LoadLevel (lv_no);
		} else {


			isLevel_clicked = false;
		}
	}
	public void L14()
	{
		if (PlayerPrefs.GetInt ("levelJungle") >= 14) {
			Play_clip ();

			level = 14;
			MissionSelectJungle.isLevelMode = true;
			InsantiateAiS.SpawnCount = 13;
			// Level 14 gets the shortest timer here, 2 minutes, with spawn count 13.
			DisplayTimer.minutes = 2;
			level_loading.SetActive (true);
			Application.LoadLevel (lv_no);
		} else {


			isLevel_clicked = false;
		}
	}
	public void L15()
	{
		if (PlayerPrefs.GetInt ("levelJungle") >= 15) {
			Play_clip ();

			level = 15;
			MissionSelectJungle.isLevelMode = true;
			// The last level jumps to spawn count 15 with 4 minutes.
			InsantiateAiS.SpawnCount = 15;
			DisplayTimer.minutes = 4;
			level_loading.SetActive (true);
			Application.LoadLevel (lv_no);
		} else {


			isLevel_clicked = false;
		}
	}

}
