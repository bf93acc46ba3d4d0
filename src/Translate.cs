using UnityEngine; 

public class Translate : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		
	}
	
	void Update () 
	{ 
		// Moves 350 units per second along its local forward axis, with no limit.
		transform.Translate(Vector3.forward*Time.deltaTime*350);
		 
	}
}
