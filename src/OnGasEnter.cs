/*
 * Drains the shared changeController.health while an object tagged Player_1 or Player_2 is inside
 * this trigger. The flag is set on enter and cleared on exit.
 */
using UnityEngine;

public class OnGasEnter : MonoBehaviour {

	public bool Ongas =false;
	
	void Update () {
		// Removes a fixed amount per frame, and stops only once health is already at or below
		// zero.
		if (Ongas == true && changeController.health >0)
			changeController.health = changeController.health - 0.0009f;
	
	}
	
	void OnTriggerEnter (Collider coll)
	{
		if (coll.gameObject.tag == "Player_2") 
			Ongas = true;
		else if (coll.gameObject.tag == "Player_1") 
			Ongas = true;
	}
	
	void OnTriggerExit (Collider coll)
	{
		if (coll.gameObject.tag == "Player_2") 
			Ongas = false;
		else if (coll.gameObject.tag == "Player_1") 
			Ongas = false;
	}
}
