/*
 * Grants owned weapons from saved purchases. It finds the AK47, Sniper, MP5 and M4 objects by
 * hierarchy path and sets each WeaponBehavior.haveWeapon when its PlayerPrefs string is "True".
 * Each lookup runs only while its cached reference is null, and this class only ever sets
 * haveWeapon to true.
 */
using UnityEngine;

public class weaponPanel : MonoBehaviour {



	private GameObject sniper;
	private GameObject bow;


	private GameObject mp5;
	private GameObject m6;
	private GameObject ak47;

	public WeaponBehavior wepn_beh;

	public static int isAkpurchased;


	// Use this for initialization
	void Start () {
	

		
	}
	
	// Update is called once per frame
	void Update ()
	{
		// The path must match the scene hierarchy exactly. Once found, the object is cached and
		// this block is skipped on later frames.
		if (ak47 == null) 
		{
			ak47 = GameObject.Find ("FPS Weapons/Deadzone Pivot H/Deadzone Pivot V/Weapon Pivot V Bob/AK47");
			
			wepn_beh = ak47.GetComponent<WeaponBehavior>();
			if (PlayerPrefs.GetString("weponAk") == "True") 
			{
				wepn_beh.haveWeapon = true;
			}
			
		}
	


		if (sniper == null) 
		{
			sniper = GameObject.Find ("FPS Weapons/Deadzone Pivot H/Deadzone Pivot V/Weapon Pivot V Bob/Sniper");
			
			wepn_beh = sniper.GetComponent<WeaponBehavior>();
			if (PlayerPrefs.GetString("weponsniper") == "True") 
			{
				wepn_beh.haveWeapon = true;
			}
			
		}

		if (mp5 == null) 
		{
			mp5 = GameObject.Find ("FPS Weapons/Deadzone Pivot H/Deadzone Pivot V/Weapon Pivot V Bob/MP5");
			
			wepn_beh = mp5.GetComponent<WeaponBehavior>();
			if (PlayerPrefs.GetString("weponmp5") == "True") 
			{
				wepn_beh.haveWeapon = true;
			}
			
		}

		if (m6 == null) 
		{
			m6 = GameObject.Find ("FPS Weapons/Deadzone Pivot H/Deadzone Pivot V/Weapon Pivot V Bob/M4");
			
			wepn_beh = m6.GetComponent<WeaponBehavior>();
			if (PlayerPrefs.GetString("weponm6") == "True") 
			{
				wepn_beh.haveWeapon = true;
			}
			
		}

		// Runs every frame against wepn_beh, which holds the behaviour assigned last. After the M4
		// lookup that is the M4's, so a "True" weponbow entry sets haveWeapon on the M4 object.
		if (PlayerPrefs.GetString("weponbow") == "True") 
		{
			wepn_beh.haveWeapon = true;
		}

	}
}
