/*
 * Fills three reward panels (mission complete, failed, pause) from the PositioningSystem on the
 * same GameObject, at 200 per overtake. Mission completion adds a fixed reward chosen by the
 * loaded level name. Each show method also adds its total to the "cash" PlayerPrefs key, so every
 * call credits again.
 */
using UnityEngine;
using UnityEngine.UI;

public class Statistics : MonoBehaviour {



//MissionComplete ----------------
	
	public Text mcMissionReward;		
	public Text mcTotalReward;
	public Text mcOverTakesReward;


//MissionFailed ------------------

	public Text mfMissionReward;		
	public Text mfTotalReward;
	public Text mfOverTakesReward;

//Pause -------------------------

	public Text pMissionReward;		
	public Text pTotalReward;
	public Text pOverTakesReward;

	// Use this for initialization
	void Start () {
	


	}
	
	// Update is called once per frame
	void Update () {
	
	}

//MissionComplete ----------------

	public void showMissionCompleteReward(){

// Three overtakes show "$600".
mcOverTakesReward.text="$"+(gameObject.GetComponent<PositioningSystem>().Overtakes*200).ToString();

// Scene1 to Scene5 carry fixed rewards, and any other level name falls to the last branch with no
// mission reward.
if(Application.loadedLevelName=="Scene1"){
mcMissionReward.text="$ 1000";
// Three overtakes in Scene1 show "$1600", and the same 1600 is added to cash.
mcTotalReward.text="$"+((gameObject.GetComponent<PositioningSystem>().Overtakes*200)+1000).ToString();
PlayerPrefs.SetInt("cash",PlayerPrefs.GetInt("cash")+((gameObject.GetComponent<PositioningSystem>().Overtakes*200)+1000));
}
else if(Application.loadedLevelName=="Scene2"){
mcMissionReward.text="$ 2500";
mcTotalReward.text="$"+((gameObject.GetComponent<PositioningSystem>().Overtakes*200)+2500).ToString();
PlayerPrefs.SetInt("cash",PlayerPrefs.GetInt("cash")+((gameObject.GetComponent<PositioningSystem>().Overtakes*200)+2500));
}
else if(Application.loadedLevelName=="Scene3"){
mcMissionReward.text="$ 4500";
mcTotalReward.text="$"+((gameObject.GetComponent<PositioningSystem>().Overtakes*200)+4500).ToString();
PlayerPrefs.SetInt("cash",PlayerPrefs.GetInt("cash")+((gameObject.GetComponent<PositioningSystem>().Overtakes*200)+4500));
}
else if(Application.loadedLevelName=="Scene4"){
mcMissionReward.text="$ 7000";
mcTotalReward.text="$"+((gameObject.GetComponent<PositioningSystem>().Overtakes*200)+7000).ToString();
PlayerPrefs.SetInt("cash",PlayerPrefs.GetInt("cash")+((gameObject.GetComponent<PositioningSystem>().Overtakes*200)+7000));
}
else if(Application.loadedLevelName=="Scene5"){
mcMissionReward.text="$ 11000";
mcTotalReward.text="$"+((gameObject.GetComponent<PositioningSystem>().Overtakes*200)+11000).ToString();
PlayerPrefs.SetInt("cash",PlayerPrefs.GetInt("cash")+((gameObject.GetComponent<PositioningSystem>().Overtakes*200)+11000));
}
else{
// Only the overtakes reward counts here, so the total equals the overtakes figure.
mcMissionReward.text="$ 0";
mcTotalReward.text="$"+(gameObject.GetComponent<PositioningSystem>().Overtakes*200).ToString();
PlayerPrefs.SetInt("cash",PlayerPrefs.GetInt("cash")+(gameObject.GetComponent<PositioningSystem>().Overtakes*200));
}



	
	}

//Pause -------------------------

	public void showPauseReward(){
		// The pause panel never shows a mission reward, yet it still credits overtakes to cash on
		// each call.
		pMissionReward.text="$ 0";
		pOverTakesReward.text="$"+(gameObject.GetComponent<PositioningSystem>().Overtakes*200).ToString();
		pTotalReward.text="$"+(gameObject.GetComponent<PositioningSystem>().Overtakes*200).ToString();
		PlayerPrefs.SetInt("cash",PlayerPrefs.GetInt("cash")+(gameObject.GetComponent<PositioningSystem>().Overtakes*200));
		
	}

//MissionFailed ------------------
	public void showMissionFailedReward(){
// Failure pays only the overtakes part, the same as pause.
mfMissionReward.text="$ 0";
mfOverTakesReward.text="$"+(gameObject.GetComponent<PositioningSystem>().Overtakes*200).ToString();
mfTotalReward.text="$"+(gameObject.GetComponent<PositioningSystem>().Overtakes*200).ToString();
PlayerPrefs.SetInt("cash",PlayerPrefs.GetInt("cash")+(gameObject.GetComponent<PositioningSystem>().Overtakes*200));
	}
}
