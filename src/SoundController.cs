using UnityEngine;

public class SoundController : MonoBehaviour {

	// Use this for initialization

	void Awake () {
	// Volume comes from the saved "sound" setting, which is 0 until one is stored.
	GetComponent<AudioSource>().volume=PlayerPrefs.GetFloat("sound");	
	}

	void Start () {



	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
