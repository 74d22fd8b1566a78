/*
 * Owns the static selected-character index and health. Each frame it activates the chosen
 * controller, shows its name, copies health to the slider and switches characters on Tab.
 */
using UnityEngine;
using UnityEngine.UI;
public class changeController : MonoBehaviour {
	public GameObject controller1;
	public GameObject controller2;

	public Text charname;
	public static int wichCharSelected = 0;
	public Slider healthbar;
	
	public static float health = 1;


	void Start () {
	
	}
	

	void Update () {


		// Reapplied every frame, so the cursor is locked again even after it is released.
		Screen.lockCursor = true;

		healthbar.value = health;
		if(wichCharSelected == 0)
		{
			controller1.SetActive(true);
			controller2.SetActive(false);
			charname.text = "Green";
		}
		else if (wichCharSelected == 1)
		{
			controller1.SetActive(false);
			controller2.SetActive(true);
			charname.text = "Blue";
		}

		// The switch runs after the activation block, so the new character is shown on the next
		// frame.
		if(Input.GetKeyDown(KeyCode.Tab))
		{
			if(wichCharSelected == 0)
			{
				wichCharSelected = 1;

			}
			else if (wichCharSelected == 1)
			{
				wichCharSelected = 0;
			}
		}

	}
}
