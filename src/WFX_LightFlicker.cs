/*
 * Toggles the attached Light on and off, holding each state for about time seconds, checked once
 * per frame, so each state lasts at least one frame.
 */
using System.Collections;
using UnityEngine;

[RequireComponent(typeof(Light))]
public class WFX_LightFlicker : MonoBehaviour {

	public float time = 0.05f;
	private float timer;

	void Start() {
		timer = time;
		StartCoroutine("Flicker");
	}
	
	IEnumerator Flicker() {
		while (true) {
			GetComponent<Light>().enabled = !GetComponent<Light>().enabled;
			do {
				timer -= Time.deltaTime;
				yield return null;
			} while (timer > 0);
			timer = time;
		}
	}
}
