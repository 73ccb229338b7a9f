using UnityEngine;

/// <summary>
/// Destroys its object once the delay in seconds has passed.
/// </summary>
public class WFX_Demo_DeleteAfterDelay : MonoBehaviour {

	public float delay = 1.0f;
	
	// Update is called once per frame
	void Update () {
		// Counts down in scaled time, so the object is not destroyed while timeScale is 0.
		delay -= Time.deltaTime;
		if(delay < 0)
			Destroy(gameObject);
	}
}
