using UnityEngine;

/// <summary>
/// Spins this object around its Y axis at rotation_speed degrees per second.
/// </summary>
public class rotatorGuns : MonoBehaviour {

		public float rotation_speed;

	// Use this for initialization
	void Start () {
		// Time.deltaTime is zero while timeScale is 0, so this is reset or the spin would stop.
		Time.timeScale = 1f;
	}
	
	// Update is called once per frame
	void Update () {
		transform.Rotate (0,Time.deltaTime * rotation_speed,0);
	}
	

}
