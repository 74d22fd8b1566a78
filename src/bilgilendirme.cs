/*
 * Shows a hint text at start and clears it once twenty seconds have passed.
 */
using UnityEngine;
using UnityEngine.UI;


public class bilgilendirme :MonoBehaviour {

	public Text text;
	float time = 20f;

	void Start () {
		text.text = "Touch to opposite colored key for opennig the doors";
	}

	void Update () {
		time = time - Time.deltaTime;
		if(time <= 0)
			text.text = string.Empty;

	}
}
