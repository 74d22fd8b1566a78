/*
 * Sets the walking sound to full volume while W, A, S or D is held, and mutes it otherwise.
 */
using UnityEngine;

public class Footstep : MonoBehaviour {

	public AudioSource walksound;

	void Update () {

		if(Input.GetKey(KeyCode.W)||
		   Input.GetKey(KeyCode.A)||
		   Input.GetKey(KeyCode.S)||
		   Input.GetKey(KeyCode.D))
			walksound.volume = 1f;
		else
			walksound.volume = 0;
	}
}
