/*
 * Each frame, the freeView flag, flipped by changeView, decides the view. When it is false, the
 * Next, Previous and Play buttons are shown and the main camera's camRot is off. When it is true,
 * the buttons are hidden and camRot is on.
 */
using UnityEngine;

public class ShowCase : MonoBehaviour {

bool freeView;
public GameObject Nextb;
public GameObject Previousb;
public GameObject Play;
Vector3 rot;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {

	if(!freeView){
			Nextb.SetActive(true);
		Previousb.SetActive(true);
		Play.SetActive(true);

		Camera.main.GetComponent<camRot>().enabled=false;
					}

if(freeView){
			Nextb.SetActive(false);
		Previousb.SetActive(false);
		Play.SetActive(false);
		Camera.main.GetComponent<camRot>().enabled=true;

}
	
	}

	public void changeView(){
		freeView=!freeView;
	}
}
