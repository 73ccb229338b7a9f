using UnityEngine;

/// <summary>
/// Put on each weapon object, so Weapon_Name holds the name of an active weapon.
/// </summary>
public class activatorGunner : MonoBehaviour
{

	//We need to know what weapon is active .
    public static string Weapon_Name;
    // Use this for initialization
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update ()
    {
	    // Check if a weapon is active .
        if(gameObject.activeSelf == true)
        {
            //Get it`s name to locate it and active it's icon later .
            Weapon_Name = gameObject.name;
        }
        	
	}
}
