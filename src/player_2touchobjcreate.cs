/*
 * Shows the touchobjgreen object while this object overlaps a collider named button, and hides it
 * again on exit.
 */
using UnityEngine;

public class player_2touchobjcreate : MonoBehaviour {

	public GameObject touchobjgreen;


	void Start () {
	
	}

	void Update () {
	
	}

	void OnTriggerEnter(Collider coll)
	{
		if(coll.gameObject.name == "button")
		{
			touchobjgreen.SetActive(true);
		}
	}

	void OnTriggerExit(Collider coll)
	{
		if(coll.gameObject.name =="button")
		{
			touchobjgreen.SetActive(false);
		}
	}
}
