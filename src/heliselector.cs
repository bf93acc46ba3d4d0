using UnityEngine;

public class heliselector : MonoBehaviour {

	public GameObject[] helis;

	int i;


	// Use this for initialization
	void Awake () {
		// The saved index defaults to 0 and must lie inside helis.
		i = PlayerPrefs.GetInt ("helinum", 0);
		helis [i].SetActive (true);
	}
	
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
