/*
 * After 3.5 seconds, starts loading menu2 in the background, and while it loads, stretches bar's x
 * scale with the load progress.
 */
using UnityEngine;
using System.Collections;

public class Splash : MonoBehaviour {

	// Use this for initialization
	AsyncOperation asyncvar;
 	public Transform bar;
	void Start () {
	Invoke("MenuLoad",3.5f);	
	}
	
	// Update is called once per frame
	void Update () {
		if(asyncvar!=null){
		float progress =asyncvar.progress;
		// Progress is doubled before use, so a progress of 0.45 gives an x scale of 0.9.
		progress =progress* 2f;
		bar.localScale=new Vector3 (progress,bar.localScale.y,bar.localScale.z);
		}
	}

	void MenuLoad(){
		asyncvar= Application.LoadLevelAsync("menu2");
		Lod ();

	}
	
	IEnumerator Lod(){
		yield return asyncvar;

	}
	
	
}
