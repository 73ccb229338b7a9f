/*
 * Switches the map-selection screen between four maps. Each handler turns on the TweenColor of its
 * own button and turns it off on the other three, sets the other buttons' image colors to white,
 * and activates only its matching pair of panels. Each handler also shows a top banner through
 * AdsManager.Instance and plays the click clip. Start shows the dust panels and tween, but leaves
 * every flag false and shows no banner.
 */
using UnityEngine;
using UnityEngine.UI;
public class MAINSelection : MonoBehaviour {

	public  Button dustb;
	public Button buildingb;
	public  Button assultb;

	public Button junglegb;

	/// <summary>
	/// Level panels; exactly one is active after Start or any handler runs.
	/// </summary>
	public GameObject dust_level;
	public GameObject building_level;
	public GameObject jungle_level;
	public GameObject Assult_level;

	/// <summary>
	/// A second set of panels switched in step with the first, so both sets show the same map.
	/// </summary>
	public GameObject Sdust_level;
	public GameObject Sbuilding_level;
	public GameObject Sjungle_level;
	public GameObject SAssult_level;


	/// <summary>
	/// A handler sets its own flag true and the other three false. Start sets all four false.
	/// </summary>
	private bool isdust;
	private bool isbuilding ;
	private bool isassult;
	private bool isjungle;

	public AudioSource audio_source;
	public AudioClip audioclip;

	public void Play_clip()
	{
		audio_source.clip = audioclip;
		audio_source.Play();

	}

	// Use this for initialization
	void Start () {

		// Only dustb's tween runs at start, to match the dust panels shown below.
		buildingb.GetComponent<TweenColor> ().enabled = false;
		dustb.GetComponent<TweenColor> ().enabled = true;
		assultb.GetComponent<TweenColor> ().enabled = false;
		junglegb.GetComponent<TweenColor> ().enabled = false;

		isdust = false;
		isbuilding =false ;
		isjungle = false;
		isassult = false;
		Time.timeScale = 1;
		dust_level.SetActive (true);
		building_level.SetActive (false);
		jungle_level.SetActive (false);
		Assult_level.SetActive (false);

		Sdust_level.SetActive (true);
		Sbuilding_level.SetActive (false);
		Sjungle_level.SetActive (false);
		SAssult_level.SetActive (false);
	}
	public void Dust(){
		AdsManager.Instance.ShowBannerAtTop ();
		buildingb.GetComponent<TweenColor> ().enabled = false;
		dustb.GetComponent<TweenColor> ().enabled = true;
		assultb.GetComponent<TweenColor> ().enabled = false;
		junglegb.GetComponent<TweenColor> ().enabled = false;
		// The chosen button is not reset to white, which leaves its color to its running tween.
		// The others are set to white so they do not keep a tinted color once their tween is
		// turned off.
		junglegb.image.color = Color.white;
		buildingb.image.color = Color.white;
		assultb.image.color = Color.white;
		isdust = true;
		isbuilding =false ;
		isjungle = false;
		isassult = false;
		Play_clip ();
		dust_level.SetActive (true);
		building_level.SetActive (false);
		jungle_level.SetActive (false);
		Assult_level.SetActive (false);

		Sdust_level.SetActive (true);
		Sbuilding_level.SetActive (false);
		Sjungle_level.SetActive (false);
		SAssult_level.SetActive (false);


	}
	public void building(){
		AdsManager.Instance.ShowBannerAtTop ();
		buildingb.GetComponent<TweenColor> ().enabled = true;
		dustb.GetComponent<TweenColor> ().enabled = false;
		assultb.GetComponent<TweenColor> ().enabled = false;
		junglegb.GetComponent<TweenColor> ().enabled = false;
		junglegb.image.color = Color.white;
		assultb.image.color = Color.white;
		dustb.image.color = Color.white;
		isdust = false;
		isbuilding =true ;
		isjungle = false;
		isassult = false;
		Play_clip ();
		dust_level.SetActive (false);
		building_level.SetActive (true);
		jungle_level.SetActive (false);
		Assult_level.SetActive (false);

		Sdust_level.SetActive (false);
		Sbuilding_level.SetActive (true);
		Sjungle_level.SetActive (false);
		SAssult_level.SetActive (false);
	}
	public void jungle(){
		AdsManager.Instance.ShowBannerAtTop ();
		buildingb.GetComponent<TweenColor> ().enabled = false;
		dustb.GetComponent<TweenColor> ().enabled = false;
		assultb.GetComponent<TweenColor> ().enabled = false;
		junglegb.GetComponent<TweenColor> ().enabled = true;
		assultb.image.color = Color.white;
		buildingb.image.color = Color.white;
		dustb.image.color = Color.white;
		isdust = false;
		isbuilding =false ;
		isjungle = true;
		isassult = false;
		Play_clip ();
		dust_level.SetActive (false);
		building_level.SetActive (false);
		jungle_level.SetActive (true);
		Assult_level.SetActive (false);

		Sdust_level.SetActive (false);
		Sbuilding_level.SetActive (false);
		Sjungle_level.SetActive (true);
		SAssult_level.SetActive (false);
	}
	/// <summary>
	/// Drives assultb and the Assult and SAssult panels; no separate city objects exist in this
	/// class.
	/// </summary>
	public void city(){
		AdsManager.Instance.ShowBannerAtTop ();
		buildingb.GetComponent<TweenColor> ().enabled = false;
		dustb.GetComponent<TweenColor> ().enabled = false;
		assultb.GetComponent<TweenColor> ().enabled = true;
		junglegb.GetComponent<TweenColor> ().enabled = false;
		junglegb.image.color = Color.white;
		buildingb.image.color = Color.white;
		dustb.image.color = Color.white;
		isdust = false;
		isbuilding =false ;
		isjungle = false;
		isassult = true;
		Play_clip ();
		dust_level.SetActive (false);
		building_level.SetActive (false);
		jungle_level.SetActive (false);
		Assult_level.SetActive (true);

		Sdust_level.SetActive (false);
		Sbuilding_level.SetActive (false);
		Sjungle_level.SetActive (false);
		SAssult_level.SetActive (true);

	}

	// Update is called once per frame
	void Update () {
		
	}
}
