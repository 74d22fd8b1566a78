/*
 * Loads map1 once a Player_1 object has entered this trigger and any other collider enters later.
 */
using UnityEngine;
using UnityEngine.UI;


public class commonenterend : MonoBehaviour {

	bool playerentered;
	void OnTriggerEnter(Collider coll){
		if (coll.gameObject.tag=="Player_1") 
			playerentered=true;
		else if(playerentered)
			Application.LoadLevel("map1");
	}
}
