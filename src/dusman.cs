/*
 * Click the object to attach it to the mouse; it then sits 1.5 units along the camera ray through
 * the cursor.
 */
using UnityEngine;
using UnityEngine.UI;


public class dusman : MonoBehaviour
{
	public int i;
	public bool mouseClicked = false;


	void FixedUpdate(){

		if (mouseClicked == true) {
			Ray mouseRay = Camera.main.ScreenPointToRay (Input.mousePosition);
			transform.position = mouseRay.GetPoint (1.5f);
		}

	}

	void OnMouseDown(){
		mouseClicked = true;
		// Odd clicks attach and even clicks release: click 1 leaves the flag true, click 2 sets it
		// false.
		i ++;
		if (i % 2 == 0) {
			mouseClicked = false;

		}
	}

}
