using UnityEngine;

/// <summary>
/// Static fields, so Metal_Counter keeps counting across instances and scene loads; this class
/// never resets it.
/// </summary>
public class bombTrigger : MonoBehaviour {
public static int Metal_Counter;
public static bool isBombPicked;
	// Use this for initialization
	void Start () {
	// Cleared on each Start, so every new scene begins with no bomb picked.
	isBombPicked = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

void OnTriggerEnter(Collider other)
	{
		// Bombs are removed after a 0.1 s delay, not in the same frame.
		if (other.tag == "bomb")
		{
		
			Destroy(other.gameObject, 0.1f);		
		}


		if (other.tag == "Metal")
		           {
			Metal_Counter++ ;
			print ("Follow mw Robot");
			
			
		}
}
}
