using UnityEngine;

public class menu : MonoBehaviour {
	
	
	// Use this for initialization
	void Start () {
	
	}
	
	/// <summary>
	/// nam must name a scene that is in the build.
	/// </summary>
	public void Load (string nam)
    {
        Application.LoadLevel (nam);
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
