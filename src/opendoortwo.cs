/*
 * Opens and closes its door by polling the linked button's takekeytwo.isBlueDoorOpened flag,
 * playing the open sound only when opening.
 */
using UnityEngine;

public class opendoortwo : MonoBehaviour {

	public AudioSource dooropensound;
	public GameObject button;
	/// <summary>
	/// Remembers the played state so each animation starts once per change, not every frame.
	/// </summary>
	public bool doorisopenednow=false;
	
	
	
	void Update () {
		if (button.GetComponent<takekeytwo>().isBlueDoorOpened == true && doorisopenednow==false) {
			animation.Play("OpennigDoor");
			dooropensound.Play();
			doorisopenednow=true;
		}
		if(button.GetComponent<takekeytwo>().isBlueDoorOpened ==false && doorisopenednow==true)
		{
			animation.Play("ClosingDoor");
			doorisopenednow=false;
		}
		
	}
}
