using UnityEngine;

public class onLaser : MonoBehaviour {
	
	public bool OnLaser =false;

	void Update () {
		if (OnLaser == true && changeController.health >0)
		changeController.health = changeController.health - 0.06f;


		if(changeController.health <0)
		{
			// LoadLevel takes effect after this frame, so the health reset below still runs.
			Application.LoadLevel("map1");
			changeController.health = 1f;
		}

	
	}
	
	void OnTriggerEnter (Collider laser)
	{
		if (laser.gameObject.tag == "Player_2") 
			OnLaser = true;
		else if (laser.gameObject.tag == "Player_1") 
			OnLaser = true;
				
	}
	
	void OnTriggerExit (Collider laser)
	{
		if (laser.gameObject.tag == "Player_2") 
			OnLaser = false;
		else if (laser.gameObject.tag == "Player_1") 
			OnLaser = false;		
	}
}
