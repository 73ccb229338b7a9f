/*
 * Blinks the attached Light by toggling it, waiting roughly time seconds between toggles.
 */
using System.Collections;
using UnityEngine;

[RequireComponent(typeof(Light))]
public class WFX_LightFlicker : MonoBehaviour {
	
	private float timer;
	public float time = 0.05f; // the amount of time between flickering
	
	
	void Start() {
		timer = time;

		StartCoroutine("Flicker");
	}
	
	IEnumerator Flicker() {
		while(true) {
			GetComponent<Light>().enabled = !GetComponent<Light>().enabled; // toggle the light
            do
            {
                timer -= Time.deltaTime;
                yield return null;
            } while (timer > 0);

            // The timer is reset rather than added to, so overshoot is dropped: 0.05 at 60 fps
            // gives about 3 frames per toggle.
            timer = time;
        }
	}
}
