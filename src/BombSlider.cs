using UnityEngine;
using UnityEngine.UI;

public class BombSlider : MonoBehaviour {
	float valus;
	// Use this for initialization
	void Start () {
		// valus is reset to 1 every time this component starts.
		valus = 1f;
	}
	
	// Update is called once per frame
	void Update () {

	}	
}
