/*
 * Copies the sibling WeaponBehavior's bulletsLeft and ammo into static fields every frame, so
 * other scripts can read ammo without holding a reference.
 */
using UnityEngine;
using UnityEngine.UI;

public class AmmoCount : MonoBehaviour 
{
    public static int bullets_left;
	public static int ammo_curr;
    public WeaponBehavior WeaponBehaviorScript;

    void Start()
    {
        //Just some caching
        WeaponBehaviorScript = gameObject.GetComponent<WeaponBehavior>();
    }

    void LateUpdate()
    {
        AmmoCounter();
    }

    void AmmoCounter()
    {
        
            bullets_left = WeaponBehaviorScript.bulletsLeft;
			ammo_curr = WeaponBehaviorScript.ammo;
                
    }
}
