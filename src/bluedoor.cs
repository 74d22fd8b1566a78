using UnityEngine;

public class bluedoor  :MonoBehaviour {

	public bool doorhasbeenopenned=false;
	public GameObject bluehasbeenentered;
	public AudioSource dooropennedsound;
	
	void Update () {
		// The open animation runs only once until the door is closed again.
		if (bluekey.bluekeytaken==true&&doorhasbeenopenned == false) {
			kapiyiac();
		}
		// Once the flag is set it is never reset here, so the close animation replays every frame.
		if(bluehasbeenentered.GetComponent<greendoorenter>().isEnterınbluedoor ==true)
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
