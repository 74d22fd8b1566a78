using UnityEngine;

public class bluekey : MonoBehaviour {

	public static bool bluekeytaken = false;


	void Update () {
	
	}

	void OnTriggerEnter(Collider blue)

	{
		// Taking the key is matched by object name, while releasing it is matched by tag.
		if(blue.gameObject.name == "controller2")

			bluekeytaken = true;

	}
	void OnTriggerExit(Collider blue)
	

	{
		if(blue.gameObject.tag == "controller2")
			bluekeytaken = false;

	}



}
