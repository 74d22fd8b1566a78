/*
 * Plays the door's open animation and sound when the linked button's TakeKey flag turns on, and
 * the close animation when it turns off.
 */
using UnityEngine;

public class OpenDoor : MonoBehaviour {

	public AudioSource dooropensound;
	public GameObject button;
	/// <summary>
	/// Records the last played state, so each animation starts once per change instead of
	/// restarting every frame.
	/// </summary>
	public bool doorisopenednow=false;



	void Update () {
		if (button.GetComponent<TakeKey>().isGreenDoorOpened == true && doorisopenednow==false) {
			animation.Play("OpennigDoor");
			dooropensound.Play();
			doorisopenednow=true;
				}
		if(button.GetComponent<TakeKey>().isGreenDoorOpened ==false && doorisopenednow==true)
		{
			animation.Play("ClosingDoor");
			doorisopenednow=false;
		}
	
	}
}
