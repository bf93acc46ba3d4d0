/*
 * Disables the Player's RadarSystem while this object is enabled and re-enables it on disable.
 * OnEnable looks the Player up again because it runs before Start.
 */
using UnityEngine;

public class RadarDisable : MonoBehaviour {

RadarSystem rd;

	void Start () {
		rd=GameObject.FindGameObjectWithTag("Player").GetComponent<RadarSystem>();	
	}
	
	void OnEnable(){
	if(GameObject.FindGameObjectWithTag("Player")!=null){
				rd=GameObject.FindGameObjectWithTag("Player").GetComponent<RadarSystem>();	
		}
if(rd!=null){
rd.enabled=false;
}

	}
	void OnDisable(){
		if(rd!=null){
		rd.enabled=true;
		}
}

	// Update is called once per frame
	void Update () {
	
	}
}
