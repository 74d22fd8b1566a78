/*
 * Tints the health bar image green or blue to match changeController.wichCharSelected each frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class HealthbarControl : MonoBehaviour {

	public Image Healthbar;

	void Update () {

		// Any other index leaves the current color unchanged.
		if(changeController.wichCharSelected == 0)
		{
			Healthbar.color = Color.green;
		}
		else if (changeController.wichCharSelected == 1)
		{
			Healthbar.color = Color.blue;
		}
		
	}
}
