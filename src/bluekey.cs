using UnityEngine;

public class bluekey : MonoBehaviour {

	public static bool bluekeytaken = false;


	void Update () {
	
	}

	void OnTriggerEnter(Collider blue)

	{
		// Taking and releasing the key are both matched by object name.
		if(blue.gameObject.name == "controller2")

			bluekeytaken = true;

	}
	void OnTriggerExit(Collider blue)
	

	{
		if(blue.gameObject.name == "controller2")
			bluekeytaken = false;

	}



}
