using UnityEngine;

public class Laser : MonoBehaviour {
	
	
	public Transform StartPosition;
	public Transform StopPosition;
	
	void Start()
	{

	}
	
	void Update () 
	{
		// The endpoints are read every frame, so the beam follows moving anchor transforms.
		// This needs a LineRenderer on the same object with at least two positions.
		gameObject.GetComponent<LineRenderer> ().SetPosition (0, StartPosition.position);
		gameObject.GetComponent<LineRenderer> ().SetPosition (1, StopPosition.position);
	}
}
