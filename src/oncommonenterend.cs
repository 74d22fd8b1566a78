/*
 * Loads the credits scene once a Player_1 object has entered this trigger and another collider
 * then enters.
 */
using UnityEngine;
using UnityEngine.UI;


public class Oncommonenterend: MonoBehaviour {
	bool playerentered;
	void OnTriggerEnter(Collider coll){
		if (coll.gameObject.tag=="Player_1") 
			playerentered=true;
		else if(playerentered)
			Application.LoadLevel("credits");
	}
}
