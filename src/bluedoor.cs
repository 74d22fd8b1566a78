using UnityEngine;

public class bluedoor  :MonoBehaviour {

	public bool doorhasbeenopenned=false;
	public GameObject bluehasbeenentered;
	public AudioSource dooropennedsound;
	
	void Update () {
		// The open animation runs only once, and not after the green character has entered.
		if (bluekey.bluekeytaken==true&&doorhasbeenopenned == false&&bluehasbeenentered.GetComponent<greendoorenter>().isEnterınbluedoor ==false) {
			kapiyiac();
		}
		// The close animation runs once, after the door has opened.
		if(bluehasbeenentered.GetComponent<greendoorenter>().isEnterınbluedoor ==true&&doorhasbeenopenned == true)
		{
			kapiyikapa();
		}
	}

	void kapiyiac()
	{
		animation.Play("openingreeldoor");
		doorhasbeenopenned = true;
	}

	void kapiyikapa()
	{
		animation.Play("closingreeldoor");
		doorhasbeenopenned = false;
	}
}
