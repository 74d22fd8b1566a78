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
		var start = new Vector3(StartPosition.position.x, StartPosition.position.y, StartPosition.position.z);
		var stop = new Vector3(StopPosition.position.x, StopPosition.position.y, StopPosition.position.z);
		
		// This needs a LineRenderer on the same object with at least two positions.
		gameObject.GetComponent<LineRenderer> ().SetPosition (0, start);
		gameObject.GetComponent<LineRenderer> ().SetPosition (1, stop);
	}
}
