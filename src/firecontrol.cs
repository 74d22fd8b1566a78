/*
 * Destroys itself and the box three seconds after a collider named Box enters. After either player
 * enters, it drains shared health and reloads map1 with health reset to 1 when health goes below
 * zero.
 */
using UnityEngine;
using UnityEngine.UI;
public class firecontrol : MonoBehaviour {
	public bool dying = false;
	public GameObject box;

	void Update () {
		if (dying == true) {
			// 0.04 * 6 = 0.24 per second, so full health of 1 lasts about 4.2 seconds.
			changeController.health = changeController.health - 0.04f*Time.deltaTime*6;
		if (changeController.health < 0)
			{
				changeController.health = 1f;
				Application.LoadLevel("map1");
			}
		}
	}
	void OnTriggerEnter(Collider coll){
		if(coll.gameObject.name == "Box"){
		Destroy(gameObject,3f);
		Destroy(box,3f);
		}
		else if(coll.gameObject.tag == "Player_1" || coll.gameObject.tag == "Player_2")
		{
			dying=true;

		}
	}
}
