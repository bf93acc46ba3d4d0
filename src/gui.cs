/*
 * Runs the in-level HUD flow: pausing, the first-run calibrator, the mission end screens, level
 * unlocks and ad calls. Pause and the end screens run as chains of Invoke calls on scaled time, so
 * a chain that freezes Time.timeScale does it in its last step. The static flags paused, MComp and
 * MFail are reset in Start, because statics keep their values across scene loads. Once MComp or
 * MFail is set, pause does nothing, so a result chain cannot be frozen partway through. Progress
 * is kept in the PlayerPrefs key unlockedlevel, which next and newcomplete raise but never lower.
 */
using UnityEngine;

public class gui : MonoBehaviour {

	/// <summary>
	/// MC and MF are the completion and failure panels; while either is active, pause and unpause
	/// do nothing.
	/// </summary>
	public GameObject MC;
	public GameObject MF;
	
	public GameObject Ender;
	public GameObject Ender2;
	public static bool paused;
	public GameObject PauseMenu;
	public GameObject TopBar;
	public static bool MFail;
	public static bool MComp;
	bool chk;
	bool chk2;
	/// <summary>
	/// Pchk becomes true only once timeStop has frozen time, and Escape resumes only when it is
	/// set.
	/// </summary>
	bool Pchk;
	public GameObject player;
	public GameObject calliberator;
	/// <summary>
	/// Because this flag is static, the calibrator opens only on the first level load of a session;
	/// replays and later levels skip it.
	/// </summary>
	public static bool calliberatorChk;
	
	public GameObject MoreMissions;
    

    public GameObject Man1;
    public GameObject Man2;
    public GameObject Man3;

    public GameObject player1;
    public GameObject player2;
    public GameObject player3;


    

	void Awake ()
	{

		if (GameObject.FindGameObjectWithTag ("music") != null) {
			Destroy (GameObject.FindGameObjectWithTag ("music"));
		}

 

		if (PlayerPrefs.GetInt ("remove_ads") == 0) {
		AdsManager.Instance.HideLargeNative();
		}


		// The first load freezes time while the calibrator shows, and hideCalliberator restores
		// it.
		if (!calliberatorChk) {
			Time.timeScale = 0;
			calliberator.SetActive (true);
			calliberatorChk=true;
		}
		
		else {
			Time.timeScale = 1;
		}
	}
	 
	// Use this for initialization
	void Start ()
	{
		// Update treats a null player reference as the player being lost.
		player = GameObject.FindGameObjectWithTag ("Player");

		
		if (MoreMissions) {
			MoreMissions.SetActive (false);
		}
		
		MComp = false;
		MFail = false;
		paused = false;
	}
	
	// Update is called once per frame
	void Update ()
	{
	
		if (Input.GetKeyDown (KeyCode.Escape)) {
			// A press while paused but before timeStop has run is ignored, which blocks a resume
			// during the half-second ad delay.
			if (paused == true && Pchk== true) {
				unpause ();	
				Pchk=false;
			}
			
			else if (paused == false) {
				pause ();
			}
		}
		
		// MissionFailed2 sets MFail, so this runs only once.
		if (player == null && !MFail && !MComp) {
			MissionFailed2 ();
		}

 
		
	}
	
	public void replay ()
	{
		Time.timeScale = 1;
        // calliberatorChk stays true across the reload, so Awake sets time to 1 instead of
        // reopening the calibrator.
        Application.LoadLevel(Application.loadedLevel);


	}
	
	public void Menu ()
	{
		Time.timeScale = 1;
		Application.LoadLevel ("MenuFinal");
		AdsManager.Instance.HideLargeNative();
	}

	public void next ()
	{
        Time.timeScale = 1;
        // The stored level rises to the current scene's number plus one only if it is below that.
        // For example, Scene3 with a stored 3 becomes 4, while a stored 6 stays 6. Only Scene1 to
        // Scene8 are handled here.
        if (Application.loadedLevelName == "Scene1" && PlayerPrefs.GetInt("unlockedlevel") < 2)
        {
            PlayerPrefs.SetInt("unlockedlevel", 2);
        }
        else if (Application.loadedLevelName == "Scene2" && PlayerPrefs.GetInt("unlockedlevel") < 3)
        {
            PlayerPrefs.SetInt("unlockedlevel", 3);
        }
        else if (Application.loadedLevelName == "Scene3" && PlayerPrefs.GetInt("unlockedlevel") < 4)
        {
            PlayerPrefs.SetInt("unlockedlevel", 4);
        }
        else if (Application.loadedLevelName == "Scene4" && PlayerPrefs.GetInt("unlockedlevel") < 5)
        {
            PlayerPrefs.SetInt("unlockedlevel", 5);
        }
        else if (Application.loadedLevelName == "Scene5" && PlayerPrefs.GetInt("unlockedlevel") < 6)
        {
            PlayerPrefs.SetInt("unlockedlevel", 6);
        }
        else if (Application.loadedLevelName == "Scene6" && PlayerPrefs.GetInt("unlockedlevel") < 7)
        {
            PlayerPrefs.SetInt("unlockedlevel", 7);
        }
        else if (Application.loadedLevelName == "Scene7" && PlayerPrefs.GetInt("unlockedlevel") < 8)
        {
            PlayerPrefs.SetInt("unlockedlevel", 8);
        }
        else if (Application.loadedLevelName == "Scene8" && PlayerPrefs.GetInt("unlockedlevel") < 9)
        {
            PlayerPrefs.SetInt("unlockedlevel", 9);
        }



        // In Scene10 no scene is loaded.
        if (Application.loadedLevelName != "Scene10")
        {
            Application.LoadLevel("Missions");
        }
	}
	
	public void pause ()
	{
		if (!MComp && !MFail && !MF.activeInHierarchy && !MC.activeInHierarchy) {
			paused = true;
			TopBar.SetActive (false);
			PauseMenu.SetActive (true);

            GetComponent<Statistics>().showPauseReward();
            // mediation runs after 0.2s and timeStop 0.3s after that. Invoke counts scaled time,
            // so freezing time has to be the last step, or the pending calls would never fire.
            Invoke("mediation", 0.2f);
		
		}
	}

    void mediation()

    {
        if (PlayerPrefs.GetInt("remove_ads") == 0)
        {

            AdsManager.Instance.ShowLargeNative();
            AdsManager.Instance.PauseAD();
        }


        Invoke("timeStop",0.3f);
    }
    void timeStop()
    {
        
		Time.timeScale = 0;
		
		Pchk = true;

    }

	public void unpause ()
	{
		// The resume is refused while a result panel is up, so time stays frozen under it.
		if (!MF.activeInHierarchy && !MC.activeInHierarchy) {
			Time.timeScale = 1;
			paused = false;
			// A resume within the pause delay cancels the pending ad and time stop.
			CancelInvoke("mediation");
			CancelInvoke("timeStop");
			AccelerometerCalibrator.Calliberate ();
			PauseMenu.SetActive (false);
			TopBar.SetActive (true);

			if (PlayerPrefs.GetInt ("remove_ads") == 0) {

				AdsManager.Instance.HideLargeNative();


			}
		}
	}
	
	void dialg ()
	{

		if (PlayerPrefs.GetInt ("remove_ads") == 0) {

		}
		GameObject.FindGameObjectWithTag ("cva").GetComponent<CommandSounds> ().MissionComplete ();
		MC.SetActive (true);
		Time.timeScale = 0;
	}
	
	public void rightroll ()
	{
		// The player object can be destroyed mid-level, so each roll call checks it first.
		if (player) {
			player.GetComponent<JetController> ().Right ();
		}
 
	}
	
	public void Leftroll ()
	{
		if (player) {
			player.GetComponent<JetController> ().Left ();
		}
		

	}
	
	public void stable ()
	{
		
		if (player) {
			player.GetComponent<JetController> ().stable ();
		}
	}

    
    
    /// <summary>
    /// Turns on the player object that matches the active Man object and hides that Man. Ender then
    /// shows for 2.5s and Ender2 for 3s before newcomplete runs. MComp is set at once, so Timer
    /// does not call this, or MissionFailed, while they show.
    /// </summary>
    public void MissionCompleted ()
    {
        MComp = true;

        // If more than one Man is active, the later checks win. With Man1 and Man2 both active,
        // player2 ends up on and player1 off. If none is active, the players are left as they are.
        if (Man1.activeInHierarchy)
        {

            player1.SetActive(true);

            player2.SetActive(false);
            player3.SetActive(false);
            Man1.SetActive(false);

        }

        if (Man2.activeInHierarchy)
        {


            player2.SetActive(true);
           
            player1.SetActive(false);
            player3.SetActive(false);
            Man2.SetActive(false);

        }
        if (Man3.activeInHierarchy)
        {


            player3.SetActive(true);

            player1.SetActive(false);
            player2.SetActive(false);
            Man3.SetActive(false);
        }





        Ender.SetActive (true);
		TopBar.SetActive (false);
		// Ender shows for 2.5s, then newmc continues the chain.
		Invoke ("newmc", 2.5f);
	}

	void newmc()
	{
		// Ender is destroyed rather than hidden, then Ender2 shows for 3s before newcomplete runs.
		Destroy(Ender.gameObject);
		Ender2.SetActive(true);
		Invoke ("newcomplete", 3.0f);
	}


	void newcomplete ()
	{
        // The same unlock steps as next, plus Scene9. In Scene10 with a stored value below 11,
        // MoreMissions is shown instead of raising the value.
        if (Application.loadedLevelName == "Scene1" && PlayerPrefs.GetInt("unlockedlevel") < 2)
        {
            PlayerPrefs.SetInt("unlockedlevel", 2);
        }
        else if (Application.loadedLevelName == "Scene2" && PlayerPrefs.GetInt("unlockedlevel") < 3)
        {
            PlayerPrefs.SetInt("unlockedlevel", 3);
        }
        else if (Application.loadedLevelName == "Scene3" && PlayerPrefs.GetInt("unlockedlevel") < 4)
        {
            PlayerPrefs.SetInt("unlockedlevel", 4);
        }
        else if (Application.loadedLevelName == "Scene4" && PlayerPrefs.GetInt("unlockedlevel") < 5)
        {
            PlayerPrefs.SetInt("unlockedlevel", 5);
        }
        else if (Application.loadedLevelName == "Scene5" && PlayerPrefs.GetInt("unlockedlevel") < 6)
        {
            PlayerPrefs.SetInt("unlockedlevel", 6);
        }
        else if (Application.loadedLevelName == "Scene6" && PlayerPrefs.GetInt("unlockedlevel") < 7)
        {
            PlayerPrefs.SetInt("unlockedlevel", 7);
        }
        else if (Application.loadedLevelName == "Scene7" && PlayerPrefs.GetInt("unlockedlevel") < 8)
        {
            PlayerPrefs.SetInt("unlockedlevel", 8);
        }
        else if (Application.loadedLevelName == "Scene8" && PlayerPrefs.GetInt("unlockedlevel") < 9)
        {
            PlayerPrefs.SetInt("unlockedlevel", 9);
        }

			else if (Application.loadedLevelName == "Scene9" && PlayerPrefs.GetInt ("unlockedlevel") < 10) {
			PlayerPrefs.SetInt ("unlockedlevel", 10);
		} 
		else if (Application.loadedLevelName == "Scene10" && PlayerPrefs.GetInt ("unlockedlevel") < 11) {
			MoreMissions.SetActive(true);
		}
        MComp = true;
        TopBar.SetActive(false);

        MC.SetActive(true);

		GetComponent<Statistics>().showMissionCompleteReward();


        // replay, Menu and next each set timeScale back to 1 before loading a scene.
        Time.timeScale = 0;

        AdsManager.Instance.ShowLargeNative();
        AdsManager.Instance.LevelCompleteAD();





	}

	/// <summary>
	/// MFail is set at once, so Timer does not call this again while the 2.5s delay runs.
	/// </summary>
	public void MissionFailed ()
	{

		MFail = true;
		Ender.SetActive (true);
		
		// After 2.5s, newfail hides TopBar and runs StopTime.
		Invoke ("newfail", 2.5f);
	}




	void newfail ()
	{
		TopBar.SetActive (false);

        StopTime(); 
	}

    /// <summary>
    /// Unlike MissionFailed, Ender is not shown and TopBar hides at once; the failure panel follows
    /// after 2.5s.
    /// </summary>
    public void MissionFailed2()
    {
        MFail = true;
        TopBar.SetActive(false);
        
        Invoke("StopTime",2.5f);
    }

    void StopTime()
    {
        
         
        // StopTime leaves Time.timeScale unchanged; the ad calls follow 0.2s later through
        // FailedAds.
        MF.SetActive(true);
        GetComponent<Statistics>().showMissionFailedReward();

        Invoke("FailedAds",0.2f);

         

    }
    void FailedAds()
    {

        if (PlayerPrefs.GetInt("remove_ads") == 0)
        {
            AdsManager.Instance.ShowLargeNative();
            AdsManager.Instance.LevelFailAd();
        }
    }

    /// <summary>
    /// Shows the same ad pair as the completion screen, but only when remove_ads is 0.
    /// </summary>
    void showUnityad()
    {
		if (PlayerPrefs.GetInt ("remove_ads") == 0) {

			AdsManager.Instance.ShowLargeNative();
            AdsManager.Instance.LevelCompleteAD();

        }
    }
    
    public void hideCalliberator()
    {
        // This restores the time that Awake froze and calibrates the accelerometer before play
        // starts.
        Time.timeScale = 1;
        AccelerometerCalibrator.Calliberate();
		calliberator.SetActive (false);
	}
}
