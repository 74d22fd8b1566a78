using UnityEngine;
using UnityEngine.UI;


public class Oncommonenterend: MonoBehaviour {
	bool playerentered;
	void OnTriggerEnter(Collider common){
		// Player_1 must enter first; any other collider entering afterwards loads the credits
		// scene.
		if (common.gameObject.tag=="Player_1") 
			playerentered=true;
		else if(playerentered)
			Application.LoadLevel("credits");
	}
}
