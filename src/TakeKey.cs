/*
 * Holds isGreenDoorOpened true only while an object tagged Player_2 stays inside this trigger.
 */
using UnityEngine;

public class TakeKey : MonoBehaviour {

	public bool isGreenDoorOpened =false;

	void Update () {
	
	}

	void OnTriggerEnter (Collider coll)
	{
		
		if (coll.gameObject.tag == "Player_2")
			isGreenDoorOpened =true;

	}
	void OnTriggerExit (Collider coll)
	{
		if (coll.gameObject.tag == "Player_2")
			isGreenDoorOpened =false;
		
	}
}
