/*
 * Treats this object as a hostage the player can rescue, using the same pickup path as the bomb
 * trigger. A user below maximum health sets the shared Hostage_picked flag and hears the pickup
 * sound. If removeOnUse is set, the hostage frees attached decals and arrows, raises the shared
 * rescue count, flashes it and destroys itself. Each hostage's Start clears the flag as well as
 * the count.
 */
using UnityEngine;

public class NewRescueHostage : MonoBehaviour {
	
	/// <summary>
	/// Static, so every hostage shares it, and each hostage's Start sets it back to zero.
	/// </summary>
	public static int hostage_counter;
	private Transform myTransform;
	
	private FPSPlayer FPSPlayerComponent;
	
	public static bool Hostage_picked;

	[Tooltip("Sound to play when picking up this item.")] public AudioClip pickupSound;
	
	[Tooltip("Sound to play when health is full and item cannot be used.")] public AudioClip fullSound;
	
	[Tooltip("If not null, this texture used for the pick up crosshair of this item.")] public Texture2D healthPickupReticle;
	
	[Tooltip("True if this pickup should disappear when used/activated by player.")] public bool removeOnUse = true;
	
	// Use this for initialization
	void Start () 
	{
		
		Hostage_picked  = false;
		hostage_counter = 0;
	
		myTransform = transform;
		
		FPSPlayerComponent =  Camera.main.transform.GetComponent<CameraControl>().playerObj.GetComponent<FPSPlayer>();
		
		Physics.IgnoreCollision(myTransform.GetComponent<Collider>(), FPSPlayerComponent.FPSWalkerComponent.capsule, true);
	}
	void PickUpItem (GameObject user)
	{
		// Logs the flag as it was before this call, so the first rescue after a Start prints
		// False.
		print("Hostage_picked "+ Hostage_picked);
		
		FPSPlayerComponent = user.GetComponent<FPSPlayer>();
		
		if (FPSPlayerComponent.hitPoints < FPSPlayerComponent.maximumHitPoints)
		{
			
			// Set before the removeOnUse check, so it becomes true even when the hostage stays in
			// the scene.
			Hostage_picked  = true;
			
			if (pickupSound)
			{
				PlayAudioAtPos.PlayClipAt(pickupSound, myTransform.position, 0.75f, 1f, 1f);
				
			}
			
			if (removeOnUse)
			{
				
				FreePooledObjects();
				
				
				hostage_counter = hostage_counter +1;
				
				ScoreFlash.Push(hostage_counter+ " Hostage are Saved");
				
				Destroy (gameObject);
				
			}
			
		}
		else {
			
			if (fullSound)
			{
				PlayAudioAtPos.PlayClipAt(fullSound, myTransform.position, 0.75f, 1f, 1f);
			}
			
		}
		
		
	}
	void FreePooledObjects ()
	{
		
		FadeOutDecals[] FindObjects = gameObject.GetComponentsInChildren<FadeOutDecals>(true);
		
		foreach (FadeOutDecals DecalsToPool in FindObjects)
		{
			
			// Reparenting to the pool object before Destroy keeps the decals from being destroyed
			// along with this hostage.
			DecalsToPool.parentObjTransform.parent = AzuObjectPool.instance.transform;
			
			DecalsToPool.parentObj.SetActive(false);
			
		}
		
		ArrowObject[] FindArrows = gameObject.GetComponentsInChildren<ArrowObject>(true);
		
		foreach (ArrowObject ArrowToPool in FindArrows)
		{
			
			// Detaching the arrow and turning its physics back on lets it fall free of the
			// destroyed hostage. The arrow is also retagged Usable.
			ArrowToPool.transform.parent = null;
			
			ArrowToPool.myRigidbody.isKinematic = false;
			
			ArrowToPool.myBoxCol.isTrigger = false;
			
			ArrowToPool.gameObject.tag = "Usable";
			
			ArrowToPool.falling = true;
			
		}
		
	}
}
