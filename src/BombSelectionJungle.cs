/*
 * Runs the jungle bomb-mode level-select screen, with unlocks driven by the PlayerPrefs integer
 * "bombJungle". Start shows or hides a lock overlay for levels 2 to 15 by comparing each level
 * number with that stored value. Each L1–L15 button handler checks the same value, then writes
 * static settings that other scripts read: the level number, bomb or hostage spawn count (or
 * isLevelMode), AI spawn count and timer minutes. It then shows the loading overlay and loads
 * scene lv_no. Update keeps page within 0 to 2, and Play_mission only loads when isLevel_clicked
 * is true.
 */
using UnityEngine;
using UnityEngine.UI;

public class BombSelectionJungle : MonoBehaviour {
	/// <summary>
	/// Build index of the scene that every level button loads; the levels differ only in the static
	/// values set before loading.
	/// </summary>
	public int lv_no;
	public AudioSource audio_source;
	public AudioClip audioclip;
	public GameObject level_loading;
	/// <summary>
	/// Guard read by Play_mission; it is cleared in Start, in close_weapon_www and whenever a
	/// locked level is pressed.
	/// </summary>
	bool  isLevel_clicked=false;
	public Color locked, unlocked;
	/// <summary>
	/// Lock overlays for levels 2 to 15; level 1 has none because L1 never checks the unlock value.
	/// </summary>
	public GameObject locked2, locked3, locked4,locked5, locked6,locked7,locked8,locked9,locked10,locked11,locked12,locked13,locked14,locked15;
	/// <summary>
	/// Page index moved by Next and Back and clamped to 0..2 in Update.
	/// </summary>
	int page=0;
	/// <summary>
	/// Chosen level number, set by L1–L15 just before the scene load; being static, it is still
	/// readable after the new scene loads.
	/// </summary>
	public static int level;
	/// <summary>
	/// The clip is reassigned on each call, so the shared AudioSource plays this sound even if
	/// something else changed its clip.
	/// </summary>
	public void Play_clip(){
		audio_source.clip = audioclip;
		audio_source.Play();
	}
	void Start()
	{
		// Restores normal time so this screen runs at full speed whatever timeScale an earlier
		// scene left behind.
		Time.timeScale=1;
		level_loading.SetActive (false);
		isLevel_clicked=false;
		page=0;
	
		// Overlay N is hidden when the stored value is at least N. With a stored 4, overlays 2–4
		// are hidden and 5–15 are shown. A missing key reads as 0, so all fourteen overlays show.
		if(PlayerPrefs.GetInt("bombJungle")>=2){
			locked2.SetActive(false);
		}
		else{
			locked2.SetActive(true);
		}
		if(PlayerPrefs.GetInt("bombJungle")>=3){
			locked3.SetActive(false);
		}
		else
		{
			locked3.SetActive(true);
		}
		if(PlayerPrefs.GetInt("bombJungle")>=4){
			locked4.SetActive(false);
		}
		else{
			locked4.SetActive(true);
		}
		if(PlayerPrefs.GetInt("bombJungle")>=5){
			locked5.SetActive(false);
		}
		else{
			locked5.SetActive(true);
		}
		if(PlayerPrefs.GetInt("bombJungle")>=6){
			locked6.SetActive(false);
		}
		else{
			locked6.SetActive(true);
		}
		if(PlayerPrefs.GetInt("bombJungle")>=7){
			locked7.SetActive(false);
		}
		else{
			locked7.SetActive(true);
		}
		if(PlayerPrefs.GetInt("bombJungle")>=8){
			locked8.SetActive(false);
		}
		else{
			locked8.SetActive(true);
		}
		if(PlayerPrefs.GetInt("bombJungle")>=9){
			locked9.SetActive(false);
		}
		else{
			locked9.SetActive(true);
		}
		if(PlayerPrefs.GetInt("bombJungle")>=10){
			locked10.SetActive(false);
		}
		else{
			locked10.SetActive(true);
		}
		if(PlayerPrefs.GetInt("bombJungle")>=11){
			locked11.SetActive(false);
		}
		else{
			locked11.SetActive(true);
		}
		if(PlayerPrefs.GetInt("bombJungle")>=12){
			locked12.SetActive(false);
		}
		else{
			locked12.SetActive(true);
		}
		if(PlayerPrefs.GetInt("bombJungle")>=13){
			locked13.SetActive(false);
		}
		else{
			locked13.SetActive(true);
		}
		if(PlayerPrefs.GetInt("bombJungle")>=14){
			locked14.SetActive(false);
		}
		else{
			locked14.SetActive(true);
		}
		if(PlayerPrefs.GetInt("bombJungle")>=15){
			locked15.SetActive(false);
		}
		else{
			locked15.SetActive(true);
		}
		
	}
	/// <summary>
	/// Next and Back change page without bounds; the clamp in Update corrects it on the following
	/// frame.
	/// </summary>
	public void Next()
	{
		page++;
	}
	public void Back()
	{
		page--;
	}
	// Update is called once per frame
	void Update ()
	{
		// Pressing Back on page 0 gives -1, which is reset to 0 here; Next on page 2 gives 3,
		// which is reset to 2 below.
		if(page<=0)
		{
			page=0;
		}	
		if (page==1) 
		{
			
			}
		if(page>=2)
		{
			page=2;
		}
		if(isLevel_clicked)
		{
			
				}
	}
	/// <summary>
	/// Plays the click and clears isLevel_clicked, so a later Play_mission does nothing until the
	/// flag is set again.
	/// </summary>
	public void close_weapon_www()
	{
		Play_clip ();
		isLevel_clicked = false;
		
	}
	/// <summary>
	/// Always plays the click, but only shows the loading overlay and loads lv_no when
	/// isLevel_clicked is true.
	/// </summary>
	public void Play_mission()
	{
		Play_clip ();
		if (isLevel_clicked) {			
			level_loading.SetActive (true);
			Application.LoadLevel (lv_no);
		}
	
	}
	/// <summary>
	/// Level 1 has no unlock check, so it is always playable: 2 AI and a 2-minute timer.
	/// </summary>
	public void L1()
	{
		Play_clip ();
		Application.LoadLevel (lv_no);
		level = 1;

		// Bomb disposal takes precedence over hostage mode; isLevelMode is set only when neither
		// mission flag is true.
		if (MissionSelectJungle.isbombsDisposal) {
			bombsInsantiate.SpawnCount=1;
		}
		else if(MissionSelectJungle.isHostage)
		{
			HostageInsantiate.SpawnCount=1;
		}
		
		else {
			MissionSelectJungle.isLevelMode=true;
		}
		InsantiateAiS.SpawnCount = 2;
		DisplayTimer.minutes = 2;
		level_loading.SetActive (true);
		Application.LoadLevel (lv_no);
		
	}
	public void L2()
	{
		// Same steps as L1 behind the unlock check. A locked press re-shows the overlay and clears
		// isLevel_clicked without playing a sound.
		if(PlayerPrefs.GetInt("bombJungle")>=2){
		Play_clip ();
		locked2.SetActive (false);
		level = 2;
			if (MissionSelectJungle.isbombsDisposal) {
				bombsInsantiate.SpawnCount=1;
			}			
			else if(MissionSelectJungle.isHostage)
			{
				HostageInsantiate.SpawnCount=1;
			}
			
			else {
				MissionSelectJungle.isLevelMode=true;
			}
			// From L2 to L7 the AI count and timer minutes both equal level + 1, so L2 gets 3 and
			// 3 and L7 gets 8 and 8.
			InsantiateAiS.SpawnCount = 3;
			DisplayTimer.minutes = 3;
			level_loading.SetActive (true);
			Application.LoadLevel (lv_no);
		}
	else
		{
		locked2.SetActive (true);
			isLevel_clicked=false;
		}
	}
	public void L3()
	{

		if (PlayerPrefs.GetInt ("bombJungle") >= 3) {
		
		Play_clip ();
		locked3.SetActive (false);
		level = 3;
			if (MissionSelectJungle.isbombsDisposal) {
				// Bomb and hostage counts grow roughly every two levels: 1 for L1–L2, 2 for L3–L4,
				// 3 for L5–L6, 4 for L7–L10 and L12, and 5 for L11 and L13–L15.
				bombsInsantiate.SpawnCount=2;
			}			
			else if(MissionSelectJungle.isHostage)
			{
				HostageInsantiate.SpawnCount=2;
			}
			
			else {
				MissionSelectJungle.isLevelMode=true;
			}
			InsantiateAiS.SpawnCount = 4;
			DisplayTimer.minutes = 4;
			level_loading.SetActive (true);
			Application.LoadLevel (lv_no);

		}
		else
		{

			locked3.SetActive (true);
			
			isLevel_clicked=false;
		}
	}
	public void L4()
	{
		if(PlayerPrefs.GetInt("bombJungle")>=4){
			Play_clip ();
			locked4.SetActive (false);
		level = 4;
			if (MissionSelectJungle.isbombsDisposal) {
				bombsInsantiate.SpawnCount=2;
			}			
			else if(MissionSelectJungle.isHostage)
			{
				HostageInsantiate.SpawnCount=2;
			}
			
			else {
				MissionSelectJungle.isLevelMode=true;
			}
			InsantiateAiS.SpawnCount = 5;
			DisplayTimer.minutes = 5;
			level_loading.SetActive (true);
			Application.LoadLevel (lv_no);
		}
		else
		{
		    locked4.SetActive (true);
			isLevel_clicked=false;
		}
	}
	public void L5()
	{

		if (PlayerPrefs.GetInt ("bombJungle") >= 5) {
		
		Play_clip ();
		locked5.SetActive (false);
		level = 5;
			if (MissionSelectJungle.isbombsDisposal) {
				bombsInsantiate.SpawnCount=3;
			}			
			else if(MissionSelectJungle.isHostage)
			{
				HostageInsantiate.SpawnCount=3;
			}
			
			else {
				MissionSelectJungle.isLevelMode=true;
			}
			InsantiateAiS.SpawnCount = 6;
			DisplayTimer.minutes = 6;
			level_loading.SetActive (true);
			Application.LoadLevel (lv_no);

		}
		else
		{
		locked5.SetActive (true);
			isLevel_clicked=false;
		}
	}
	public void L6()
	{

		if (PlayerPrefs.GetInt ("bombJungle") >= 6) {
		
		Play_clip ();
		locked6.SetActive (false);
		level = 6;
			if (MissionSelectJungle.isbombsDisposal) {
				bombsInsantiate.SpawnCount=3;
			}			
			else if(MissionSelectJungle.isHostage)
			{
				HostageInsantiate.SpawnCount=3;
			}
			
			else {
				MissionSelectJungle.isLevelMode=true;
			}
			InsantiateAiS.SpawnCount = 7;
			DisplayTimer.minutes = 7;
			level_loading.SetActive (true);
			Application.LoadLevel (lv_no);
		}
		else
		{
			locked6.SetActive (true);
			isLevel_clicked=false;
		}
	}
	public void L7()
	{
		// From L7 on, the locked branch only clears isLevel_clicked; it leaves the lock overlay as
		// Start set it.
		if(PlayerPrefs.GetInt("bombJungle")>=7){
		Play_clip ();
		locked7.SetActive (false);
		level = 7;
			if (MissionSelectJungle.isbombsDisposal) {
				bombsInsantiate.SpawnCount=4;
			}			
			else if(MissionSelectJungle.isHostage)
			{
				HostageInsantiate.SpawnCount=4;
			}
			
			else {
				MissionSelectJungle.isLevelMode=true;
			}
			InsantiateAiS.SpawnCount = 8;
			DisplayTimer.minutes = 8;
			level_loading.SetActive (true);
			Application.LoadLevel (lv_no);
	}
	else
		{
			
			
			isLevel_clicked=false;
		}
	}
	public void L8()
	{
		if(PlayerPrefs.GetInt("bombJungle")>=8){
		Play_clip ();
		level = 8;
			if (MissionSelectJungle.isbombsDisposal) {
				bombsInsantiate.SpawnCount=4;
			}			
			else if(MissionSelectJungle.isHostage)
			{
				HostageInsantiate.SpawnCount=4;
			}
			
			else {
				MissionSelectJungle.isLevelMode=true;
			}
			// Here the pattern stops following the level number: L8 keeps 8 AI but drops to 7
			// minutes.
			InsantiateAiS.SpawnCount = 8;
			DisplayTimer.minutes = 7;
			level_loading.SetActive (true);
			Application.LoadLevel (lv_no);
		}
		else
		{
			
			isLevel_clicked=false;
		}
	}
	public void L9()
	{
		if (PlayerPrefs.GetInt ("bombJungle") >= 9) {
		Play_clip ();
		level = 9;
			if (MissionSelectJungle.isbombsDisposal) {
				bombsInsantiate.SpawnCount=4;
			}			
			else if(MissionSelectJungle.isHostage)
			{
				HostageInsantiate.SpawnCount=4;
			}
			
			else {
				MissionSelectJungle.isLevelMode=true;
			}
			InsantiateAiS.SpawnCount = 9;
			DisplayTimer.minutes = 8;
			level_loading.SetActive (true);
			Application.LoadLevel (lv_no);
	}
		else
		{
			
			isLevel_clicked=false;
		}
	}
	public void L10()
	{
		if(PlayerPrefs.GetInt("bombJungle")>=10)
		{
		Play_clip ();
		level = 10;
			if (MissionSelectJungle.isbombsDisposal) {
				bombsInsantiate.SpawnCount=4;
			}			
			else if(MissionSelectJungle.isHostage)
			{
				HostageInsantiate.SpawnCount=4;
			}
			
			else {
				MissionSelectJungle.isLevelMode=true;
			}
			// L10 has 10 AI with an 8-minute timer, the same timer as L9 and L11.
			InsantiateAiS.SpawnCount = 10;
			DisplayTimer.minutes = 8;
			level_loading.SetActive (true);
			Application.LoadLevel (lv_no);
		}
		else
		{
			
			isLevel_clicked=false;
		}
	}
	public void L11()
	{
		if(PlayerPrefs.GetInt("bombJungle")>=11){
		Play_clip ();
		level = 11;
			if (MissionSelectJungle.isbombsDisposal) {
				bombsInsantiate.SpawnCount=5;
			}			
			else if(MissionSelectJungle.isHostage)
			{
				HostageInsantiate.SpawnCount=5;
			}
			
			else {
				MissionSelectJungle.isLevelMode=true;
			}
			InsantiateAiS.SpawnCount = 11;
			DisplayTimer.minutes = 8;
			level_loading.SetActive (true);
			Application.LoadLevel (lv_no);
		}
		else
		{
			
			isLevel_clicked=false;
		}
	}
	public void L12()
	{
		if(PlayerPrefs.GetInt("bombJungle")>=12){
		Play_clip ();
		level = 12;
			if (MissionSelectJungle.isbombsDisposal) {
				bombsInsantiate.SpawnCount=4;
			}			
			else if(MissionSelectJungle.isHostage)
			{
				HostageInsantiate.SpawnCount=4;
			}
			
			else {
				MissionSelectJungle.isLevelMode=true;
			}
			// L12 keeps L11's 11 AI but has one fewer bomb or hostage and a 7-minute timer.
			InsantiateAiS.SpawnCount = 11;
			DisplayTimer.minutes = 7;
			level_loading.SetActive (true);
			Application.LoadLevel (lv_no);
	}
		else
		{
			
			isLevel_clicked=false;
		}
	}
	public void L13()
	{
		if(PlayerPrefs.GetInt("bombJungle")>=13){
		Play_clip ();
		level = 13;
			if (MissionSelectJungle.isbombsDisposal) {
				bombsInsantiate.SpawnCount=5;
			}			
			else if(MissionSelectJungle.isHostage)
			{
				HostageInsantiate.SpawnCount=5;
			}
			
			else {
				MissionSelectJungle.isLevelMode=true;
			}
			InsantiateAiS.SpawnCount = 12;
			// The timer shrinks sharply for the last levels while AI rises: L13 has 12 AI in 3
			// minutes, L14 has 13 in 2 and L15 has 15 in 1.
			DisplayTimer.minutes = 3;
			level_loading.SetActive (true);
			Application.LoadLevel (lv_no);
		}
		else
		{
			
			isLevel_clicked=false;
		}
	}
	public void L14()
	{
		if(PlayerPrefs.GetInt("bombJungle")>=14){
		Play_clip ();
		level = 14;
			if (MissionSelectJungle.isbombsDisposal) {
				bombsInsantiate.SpawnCount=5;
			}			
			else if(MissionSelectJungle.isHostage)
			{
				HostageInsantiate.SpawnCount=5;
			}
			
			else {
				MissionSelectJungle.isLevelMode=true;
			}
			InsantiateAiS.SpawnCount = 13;
			DisplayTimer.minutes = 2;
			level_loading.SetActive (true);
			Application.LoadLevel (lv_no);
		}
		else
		{
			
			isLevel_clicked=false;
		}
	}
	public void L15()
	{
		// Requires the stored value to reach 15, the highest threshold checked on this screen.
		if(PlayerPrefs.GetInt("bombJungle")>=15)
		{
		Play_clip ();
		level = 15;
			if (MissionSelectJungle.isbombsDisposal) {
				bombsInsantiate.SpawnCount=5;
			}			
			else if(MissionSelectJungle.isHostage)
			{
				HostageInsantiate.SpawnCount=5;
			}			
			else {
				MissionSelectJungle.isLevelMode=true;
			}
			InsantiateAiS.SpawnCount = 15;
			DisplayTimer.minutes = 1;
			level_loading.SetActive (true);
			Application.LoadLevel (lv_no);
		}
		else
		{
	
			isLevel_clicked=false;
		}
	}
}
