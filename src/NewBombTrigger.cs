/*
 * Treats this object as a bomb the player can pick up. A pickup plays a sound and adds one to a
 * static counter shared by all bomb instances. It then shows the running total through ScoreFlash
 * and destroys the object. Before destruction, FreePooledObjects moves attached decals back to the
 * object pool and lets stuck arrows drop, so neither is destroyed along with this object.
 */
using UnityEngine;

public class NewBombTrigger : MonoBehaviour {

	private Transform myTransform;

	private FPSPlayer FPSPlayerComponent;

	public static int bomb_Counter;

	[Tooltip("Sound to play when picking up this item.")] public AudioClip pickupSound;
	
	[Tooltip("Sound to play when health is full and item cannot be used.")] public AudioClip fullSound;
	
	[Tooltip("If not null, this texture used for the pick up crosshair of this item.")] public Texture2D healthPickupReticle;
	
	[Tooltip("True if this pickup should disappear when used/activated by player.")] public bool removeOnUse = true;
	// Use this for initialization
	void Start () {
		bomb_Counter = 0 ;
	
		myTransform = transform;
		
		FPSPlayerComponent =  Camera.main.transform.GetComponent<CameraControl>().playerObj.GetComponent<FPSPlayer>();
		
		// Lets the player's capsule pass through this object's collider instead of being blocked
		// by it.
		Physics.IgnoreCollision(myTransform.GetComponent<Collider>(), FPSPlayerComponent.FPSWalkerComponent.capsule, true);
	}
	
	void PickUpItem ( GameObject user)
	{
		
		
		FPSPlayerComponent = user.GetComponent<FPSPlayer>();
		
		// Only acts when the user is below maximum health. At 100 of 100 hit points the full sound
		// plays and nothing else changes.
		if (FPSPlayerComponent.hitPoints < FPSPlayerComponent.maximumHitPoints)
		{
			
			if (pickupSound)
			{
				PlayAudioAtPos.PlayClipAt(pickupSound, myTransform.position, 0.75f, 1f, 1f);
				
			}
			
			// With removeOnUse false the sound still plays, but the counter, message and
			// destruction are skipped.
			if (removeOnUse)
			{
				
				FreePooledObjects();
				
				bomb_Counter = bomb_Counter +1;
				
				// After two pickups since the last Start, this shows "2 bombs are Defused".
				ScoreFlash.Push(bomb_Counter+ " bombs are Defused");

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
			
			DecalsToPool.parentObjTransform.parent = AzuObjectPool.instance.transform;
			
			DecalsToPool.parentObj.SetActive(false);
			
		}
		
		ArrowObject[] FindArrows = gameObject.GetComponentsInChildren<ArrowObject>(true);
		
		foreach (ArrowObject ArrowToPool in FindArrows)
		{
			
			ArrowToPool.transform.parent = null;
			
			ArrowToPool.myRigidbody.isKinematic = false;
			
			ArrowToPool.myBoxCol.isTrigger = false;
			
			ArrowToPool.gameObject.tag = "Usable";
			
			ArrowToPool.falling = true;
			
		}
		
	}
	
	
	
}
