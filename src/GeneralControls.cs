/*
 * Toggles between two player objects with Tab and drains a shared health value into a slider every
 * frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class GeneralControls : MonoBehaviour {

	public GameObject player1;
	public GameObject player2;
	/// <summary>
	/// Only 0 and 1 are used; pressing Tab at 1 wraps back to 0.
	/// </summary>
	private int characternumber=0;

	public Slider healthbar;

	/// <summary>
	/// Static, so every instance reads and writes the same value.
	/// </summary>
	public static float healthbarvalue = 1;


	void Update(){
		if(Input.GetKeyDown(KeyCode.Tab)){
			characternumber = characternumber+1;
			if(characternumber == 2)
				characternumber =0;
		}
		
		if(characternumber == 0)
		{
			player1.SetActive(true);
			player2.SetActive(false);

		}
		if(characternumber == 1){
			player1.SetActive(false);
			player2.SetActive(true);

		}

		// Drains a fixed step per frame rather than per second; the last step can leave the value
		// slightly below zero.
		if(healthbarvalue>0)
			healthbarvalue -= 0.00009f;


		healthbar.value = healthbarvalue;


	}
}
