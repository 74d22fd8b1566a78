/*
 * Plays the opening animation once when another script sets dooropened. The flag is cleared right
 * after it plays.
 */
using UnityEngine;

public class door : MonoBehaviour {

	public bool dooropened = false;

	public GameObject key;
	public GameObject greeinisenter;


	void Start () {
	
	}

	void Update () {
		if (dooropened == true)
			doorisopened();
	}

	void doorisopened()
	{
		animation.Play("openingreeldoor");
		dooropened = false;



	}

}
