using UnityEngine;

public class bluekey : MonoBehaviour {

	public static bool bluekeytaken = false;


	void Update () {
	
	}

	void OnTriggerEnter(Collider coll)

	{
		// Taking and releasing the key are both matched by object name.
		if(coll.gameObject.name == "controller2")

			bluekeytaken = true;

	}
	void OnTriggerExit(Collider coll)
	

	{
		if(coll.gameObject.name == "controller2")
			bluekeytaken = false;

	}



}
