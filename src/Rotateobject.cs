using UnityEngine;

public class Rotateobject : MonoBehaviour {

	public float speed;
	// Use this for initialization
	void Start () {
		// A random starting yaw means copies of this object face different ways rather than
		// turning in step.
		transform.Rotate (new Vector3 (0,UnityEngine.Random.Range(0.0f,360.0f),0));
	
	}
	
	// Update is called once per frame
	void Update () {
		// With deltaTime, speed is in degrees per second whatever the frame rate.
		transform.Rotate (new Vector3 (0,speed * Time.deltaTime,0));
	}
}
