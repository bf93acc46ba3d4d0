using UnityEngine;

public class Reset : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Not named OnGUI, so Unity never calls it and the Back button is never drawn.
	/// </summary>
	void OnGUIi(){
		if(GUI.Button(new Rect(Screen.width * 0.15f,Screen.height * 0.04f,Screen.width * 0.1f,Screen.height * 0.15f),"Back")){
			Application.LoadLevel("menu");
		}
	}

}
