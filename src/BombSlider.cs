using UnityEngine;
using UnityEngine.UI;

public class BombSlider : MonoBehaviour {
	float value;
	// Use this for initialization
	void Start () {
		// value is reset to 1 every time this component starts.
		value = 1f;
	}
	
	// Update is called once per frame
	void Update () {

	}	
}
