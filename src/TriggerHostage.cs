using UnityEngine;

public class TriggerHostage : MonoBehaviour 
{
	/// <summary>
	/// isPicked follows whether a hostage is inside the trigger. isPicked_hos stays true after exit
	/// until the next Start.
	/// </summary>
	public static bool isPicked;
	public static bool isPicked_hos;
	// Use this for initialization
	void Start () {
		isPicked = false;
		isPicked_hos = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider other)
	{
		print (" aloso Hosatge picked " );
		// Only objects tagged "Hostage" are picked.
		if (other.tag == "Hostage")
		{
			print ("Hosatge picked " );
			other.gameObject.GetComponent<ControllerHostage> ().enabled = true;
			isPicked = true;
			isPicked_hos = true;

		}
	}
	
	/// <summary>
	/// Runs for any collider leaving: only a "Hostage" has its controller turned off, and only
	/// isPicked is cleared.
	/// </summary>
	void OnTriggerExit(Collider other)
	{
		print ("Hosatge not picked " );
		
		if (other.tag == "Hostage")
			other.gameObject.GetComponent<ControllerHostage> ().enabled = false;

		isPicked = false;
		
	}
}
