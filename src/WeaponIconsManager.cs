/*
 * Shows the icon of the weapon currently in use and hides the others. It matches the static
 * activatorGunner.Weapon_Name, which is set from the active weapon's GameObject name during
 * Update. Running in LateUpdate means this frame's name is used. The comparisons are exact and
 * case-sensitive, so an unmatched name hides every icon.
 */
using UnityEngine;

public class WeaponIconsManager : MonoBehaviour 
{
    //GameObjects for the corresponding weapon gameobjects images .
    [Header("Icons for the weapons gameobjects.")]
    public GameObject AK47Image;
    public GameObject m191;
    public GameObject MP5Image;
	public GameObject m4;
    public GameObject SniperImage;
    public GameObject KatanaImage;
    
    void Start ()
    {

    }

    void LateUpdate()
    {
        ChangeIcons();
    }

    void ChangeIcons()
    {
       // Each block sets its icon both ways, so switching weapons hides the old icon on the same
       // frame with no separate reset.
       if(activatorGunner.Weapon_Name == "AK47" ) 
        {
            AK47Image.SetActive(true);
        }
        else 
        {
            AK47Image.SetActive(false);
        }


        if (activatorGunner.Weapon_Name == "M1911")
        {
            m191.SetActive(true);
        }
        else
        {
            m191.SetActive(false);
        }


        if (activatorGunner.Weapon_Name =="MP5" )
        {
            MP5Image.SetActive(true);
        }
        else
        {
            MP5Image.SetActive(false);
        }
        // The name "gunnew" also shows MP5Image. The else-if leaves the MP5 result from the block
        // above untouched instead of hiding it again, so MP5Image is shown for either name.
        if (activatorGunner.Weapon_Name ==  "gunnew")
        {
            MP5Image.SetActive(true);
        }
        else if (activatorGunner.Weapon_Name != "MP5")
        {
            MP5Image.SetActive(false);
        }
		if (activatorGunner.Weapon_Name ==  "M4" )
        {
			m4.SetActive(true);
        }
        else
        {
            m4.SetActive(false);
        }
        if (activatorGunner.Weapon_Name ==  "Sniper" )
        {
            SniperImage.SetActive(true);
        }
        else
        {
            SniperImage.SetActive(false);
        }
		
        if (activatorGunner.Weapon_Name == "Katana")
        {
            KatanaImage.SetActive(true);
        }
        else
        {
            KatanaImage.SetActive(false);
        }
        

    }
}
