using UnityEngine;

/// <summary>
/// Logs the name of every object this body collides with.
/// </summary>
public class Landing : MonoBehaviour 
{

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	void OnCollisionEnter(Collision collision)
	{
		print(collision.gameObject.name);
	}

}
