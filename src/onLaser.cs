/*
 * Drains shared health heavily while a player tag is inside the laser trigger. It reloads map1
 * with health reset once health goes below zero.
 */
using UnityEngine;

public class onLaser : MonoBehaviour {
	
	public bool OnLaser =false;

	void Update () {
		// 0.06 per frame, so health of 1 goes below zero after 17 frames (1 - 17 * 0.06 = -0.02).
		if (OnLaser == true && changeController.health >0)
		changeController.health = changeController.health - 0.06f;


		if(changeController.health <0)
		{
			Application.LoadLevel("map1");
			// Health is static, so this reset carries over into the reloaded scene.
			changeController.health = 1f;
		}

	
	}
	
	void OnTriggerEnter (Collider coll)
	{
		if (coll.gameObject.tag == "Player_2") 
			OnLaser = true;
		else if (coll.gameObject.tag == "Player_1") 
			OnLaser = true;
				
	}
	
	void OnTriggerExit (Collider coll)
	{
		if (coll.gameObject.tag == "Player_2") 
			OnLaser = false;
		else if (coll.gameObject.tag == "Player_1") 
			OnLaser = false;		
	}
}
