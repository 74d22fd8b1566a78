/*
 * Counts this timer down each physics step and loads the MainMenu scene once it drops below zero.
 */
using UnityEngine;
using UnityEngine.UI;

public class Credistcontrol : MonoBehaviour {
	public float creditscountdown = 11f;

	void FixedUpdate(){
		// Inside FixedUpdate, Time.deltaTime gives the fixed step, so 11 means about eleven
		// seconds.
		creditscountdown -= Time.deltaTime;
		if (creditscountdown < 0)
			Application.LoadLevel("MainMenu");
	}
}
