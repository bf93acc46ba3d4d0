using UnityEngine;

/// <summary>
/// Shows the loading screen for a fixed 4 seconds, then opens the menu scene.
/// </summary>
public class Loader : MonoBehaviour 
{

	// Use this for initialization
	void Start () 
	{
		Invoke ("lod", 4);
	}
	
	// Update is called once per frame
	void Update () 
	{

	}

	void lod()
	{
		Application.LoadLevel ("MenuFinal");
	}
}
