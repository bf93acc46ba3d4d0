using UnityEngine;

/// <summary>
/// Same as MusicController but at one eighth of saved volume, e.g. 0.8 becomes 0.1.
/// </summary>
public class MusicController1 : MonoBehaviour {

	// Use this for initialization
	void Awake() 
	{
		this.GetComponent<AudioSource>().volume = PlayerPrefs.GetFloat("music")/8;
	}

	void Start () {
	}	
	// Update is called once per frame
	void Update () {

	}
}
