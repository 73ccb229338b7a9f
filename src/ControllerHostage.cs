/*
 * Has no logic; TriggerHostage toggles its enabled flag on hostage contact.
 */
using UnityEngine;

public class ControllerHostage : MonoBehaviour {


	private void Start() {
	}

	private void Update() {
	}



}
