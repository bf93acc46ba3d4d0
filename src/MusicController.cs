using UnityEngine;

public class MusicController : MonoBehaviour {



	void Awake() 
	{
		// Sets volume once at load from saved "music", so later settings changes need a reload; an
		// unsaved key gives 0, silence.
		this.GetComponent<AudioSource>().volume = PlayerPrefs.GetFloat("music");
	}

	// Use this for initialization
	void Start () {
		
	}	
	// Update is called once per frame
	void Update () {

	}
}
