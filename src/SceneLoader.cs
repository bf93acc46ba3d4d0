using UnityEngine;

public class SceneLoader : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Loads a scene by name, for calls from UI buttons.
	/// </summary>
	public void Load(string name){
		Application.LoadLevel(name);
	}
}
