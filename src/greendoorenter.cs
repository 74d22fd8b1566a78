/*
 * Sets isEnterınbluedoor when an object named controller1 enters the trigger; this class never
 * clears it.
 */
using UnityEngine;

public class greendoorenter : MonoBehaviour {

	public bool isEnterınbluedoor;
	
	void Start () {
	
	}

	void Update () {

	}

	void OnTriggerEnter(Collider coll)
	{
		if(coll.gameObject.name == "controller1")
		{
			isEnterınbluedoor = true;
		}
	}


}
