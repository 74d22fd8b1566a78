/*
 * When controller1 touches this key, it flags the linked door to open and deactivates the key, so
 * this fires once.
 */
using UnityEngine;

public class greendoorkey : MonoBehaviour {

	public GameObject door;
	

	void Start () {
	
	}


	void Update () {
	
	}

	void OnTriggerEnter(Collider coll)
	{
		if(coll.gameObject.name == "controller1")
		{
		this.door.GetComponent<door>().dooropened = true;
		this.gameObject.SetActive(false);
		}
	}

}
