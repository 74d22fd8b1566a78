/*
 * Keeps isBlueDoorOpened true only while an object tagged Player_1 is inside this trigger;
 * opendoortwo reads it to open or close its door.
 */
using UnityEngine;

public class takekeytwo : MonoBehaviour {

	public bool isBlueDoorOpened =false;
	void Start () {
	
	}

	void Update () {


	}

	void OnTriggerEnter (Collider coll)
	{
		
		if (coll.gameObject.tag == "Player_1")
			isBlueDoorOpened =true;
		
	}
	void OnTriggerExit (Collider coll)
	{
		if (coll.gameObject.tag == "Player_1")
			isBlueDoorOpened =false;
		
	}
}
