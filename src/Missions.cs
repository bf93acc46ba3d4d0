/*
 * Drives a mission-select screen for 25 missions, with progress kept in the PlayerPrefs key
 * "unlockedlevel". Awake spawns persistent music if none exists, sets progress to 1 on first run,
 * fills the mission texts and shows a native ad. Start highlights the mission matching the saved
 * progress and types its text, and MissionSelection does the same for any mission a button picks
 * while showing either the next or the locked button. The shared fields selectedSceneName and mes
 * carry the current choice into TypeText and Lod. nextLevel shows the loading canvas, then
 * schedules an interstitial ad and an asynchronous load of the chosen scene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Missions : MonoBehaviour {

	/// <summary>
	/// Highlight objects indexed 0 to 24 for missions 1 to 25; MissionSelection touches all 25
	/// indices, so the array needs at least that many entries.
	/// </summary>
	public GameObject[] selectionRings;
	/// <summary>
	/// Scene loaded by Lod; set to "Scene" plus the mission number by Start or MissionSelection.
	/// </summary>
	public  string selectedSceneName;
	/// <summary>
	/// Seconds waited after each typed character, on top of the one frame TypeText also yields.
	/// </summary>
	public float letterPause = 0.2f;
	public GameObject nextButton;
	public GameObject lockedButton;
	/// <summary>
	/// Text that TypeText is typing; replaced on every selection before typing restarts.
	/// </summary>
	private string mes;
	public Text MissionDescription;
	/// <summary>
	/// Awake writes indices 0 to 24, so the inspector must size this array to at least 25 or those
	/// writes throw.
	/// </summary>
	public string[] Message;
	public AudioClip typeSound1;
	public AudioClip ButtonClick;
	public Image loadingBar;
	public GameObject LoadingCanvas;
	public GameObject music;
	/// <summary>
	/// Groups of mission buttons that Slider_Changed reveals, five per slider step.
	/// </summary>
	public GameObject[] Levels;
	public Slider objslid;

	void Awake(){

		// Spawns the music prefab only when no object tagged "music" exists, so returning to this
		// scene keeps one player; the prefab must carry that tag for the check to see the
		// surviving copy.
		if(GameObject.FindGameObjectsWithTag("music").Length==0)
		{
			GameObject go = (GameObject) Instantiate(music, transform.position, Quaternion.identity);	
			// Keeps the music object alive across scene loads, including those made by Lod and
			// back.
			DontDestroyOnLoad(go);
		}
		// First run: with no saved progress, mission 1 is the only one unlocked.
		if (!PlayerPrefs.HasKey("unlockedlevel"))
		{
			PlayerPrefs.SetInt("unlockedlevel", 1);

		}
		// Index k holds the text of mission k+1; Start and MissionSelection read it into mes.
		Message[0] = "- Complete the Race.Avoid all \n the hurdles.Given time 60 seconds. \n Dificulty Begginer";
		Message[1] = "- Achieve the Finish line.Get  \n at-least 3rd position.- Given Time \n90 seconds.";
		Message[2] = "- Accomplish the Race.Secure \n Dificulty Begginer \nat-least 2nd Position.- Avoid attacks \nby Humvees.Given Time 120 seconds.";
		Message[3] = "- Accomplish the Race.Secure \n Dificulty Intermediate \nat-least 2nd Position.- Avoid attacks \nby Humvees.Given Time 120 seconds.";
		Message[4] = "- Accomplish the Race.Secure \n Dificulty Advanced \nat-least 2nd Position.- Avoid attacks \nby Humvees.Given Time 120 seconds.";
		Message[5] = "- Complete the Race.Avoid all \n the hurdles.Given time 60 seconds.\n Dificulty Intermediate";
		Message[6] = "- Achieve the Finish line.Get  \n at-least 3rd position.- Given Time \n90 seconds.";
		Message[7] = "- Accomplish the Race.Secure  \nat-least 2nd Position.- Avoid attacks \nby Humvees.Given Time 120 seconds";
		Message[8] = "- Cross the Finish line.Obtain \n Dificulty Beginner \nat-least 2nd position.Avoid Anti-aircraft \n  gun attacks.Given Time 150 seconds.";
		Message[9] = "- Cross the Finish line.Obtain \n Dificulty Intermediate \nat-least 2nd position.Avoid Anti-aircraft \n  gun attacks.Given Time 150 seconds.";
		Message[10]= "- Complete the Race.Avoid all \n the hurdles.Given time 60 seconds. \n Dificulty Advanced";
		Message[11] = "- Achieve the Finish line.Get  \n at-least 3rd position.- Given Time \n90 seconds.";
		Message[12] = "- Accomplish the Race.Secure \n Dificulty Skilled \nat-least 2nd Position.- Avoid attacks \nby Humvees.Given Time 120 seconds.";
		Message[13] = "- Cross the Finish line.Obtain \n Dificulty Advanced \nat-least 2nd position.Avoid Anti-aircraft \n  gun attacks.Given Time 150 seconds.";
		Message[14] = "- Cross the Finish line.Obtain \n Dificulty Skilled \nat-least 2nd position.Avoid Anti-aircraft \n  gun attacks.Given Time 150 seconds.";
		Message[15] = " Complete the Race.Avoid all \n the hurdles.Given time 60 seconds. \n Dificulty Skilled";
		Message[16] = "- Achieve the Finish line.Get  \n at-least 3rd position.- Given Time \n90 seconds.";
		Message[17] = "- Accomplish the Race.Secure \n Dificulty Master \nat-least 2nd Position.- Avoid attacks \nby Humvees.Given Time 120 seconds.";
		Message[18] = "- Cross the Finish line.Obtain \n Dificulty Master \nat-least 2nd position.Avoid Anti-aircraft \n  gun attacks.Given Time 150 seconds.";
		Message[19] = "- Finish the Race.Get the Top \nPosition.Avoid RPGs fired by Enemy.Given\n Time 180 seconds. \n Dificulty Master";
		Message[20] = "- Complete the Race.Avoid all \n the hurdles.Given time 60 seconds. \n Dificulty Master";
		Message[21] = "- Achieve the Finish line.Get  \n at-least 3rd position.- Given Time \n90 seconds.";
		Message[22] = "- Accomplish the Race.Secure \n Dificulty Hard \nat-least 2nd Position.- Avoid attacks \nby Humvees.Given Time 120 seconds..";
		Message[23] = "- Cross the Finish line.Obtain \n Dificulty Hard \nat-least 2nd position.Avoid Anti-aircraft \n  gun attacks.Given Time 150 seconds.";
		Message[24] = "- Finish the Race.Get the Top \nPosition.Avoid RPGs fired by Enemy.Given\n Time 180 seconds. \n Dificulty Hard";

		// Shown on entry; each path that leaves this screen (Escape, back, nextLevel) hides it.
		AdsManager.Instance.ShowLargeNative();
	}

	void Start () {

		// Picks the mission equal to the saved progress, so the newest unlocked mission is
		// highlighted first; for example progress 7 activates selectionRings[6] and sets "Scene7".
		// Only values 1 to 25 match a branch, so any other value leaves no ring on and
		// selectedSceneName and mes unset.
		if (PlayerPrefs.GetInt("unlockedlevel") == 1)
		{
			selectionRings[0].SetActive(true);
			selectedSceneName =  "Scene1";
			mes = Message[0];

		}
		else if (PlayerPrefs.GetInt("unlockedlevel") == 2)
		{
			selectionRings[1].SetActive(true);
			selectedSceneName =  "Scene2";
			mes = Message[1];
			
		}
		else if (PlayerPrefs.GetInt("unlockedlevel") == 3)
		{
			selectionRings[2].SetActive(true);
			selectedSceneName =  "Scene3";
			mes = Message[2];
			
		}
		else if (PlayerPrefs.GetInt("unlockedlevel") == 4)
		{
			selectionRings[3].SetActive(true);
			selectedSceneName =  "Scene4";
			mes = Message[3];
			
		}
		else if (PlayerPrefs.GetInt("unlockedlevel") == 5)
		{
			selectionRings[4].SetActive(true);
			selectedSceneName =  "Scene5";
			mes = Message[4];
			
		}
		else if (PlayerPrefs.GetInt("unlockedlevel") == 6)
		{
			selectionRings[5].SetActive(true);
			selectedSceneName =  "Scene6";
			mes = Message[5];
			
		}
		else if (PlayerPrefs.GetInt("unlockedlevel") == 7)
		{
			selectionRings[6].SetActive(true);
			selectedSceneName =  "Scene7";
			mes = Message[6];
			
		}
		else if (PlayerPrefs.GetInt("unlockedlevel") == 8)
		{
			selectionRings[7].SetActive(true);
			selectedSceneName =  "Scene8";
			mes = Message[7];
			
		}
		else if (PlayerPrefs.GetInt("unlockedlevel") == 9)
		{
			selectionRings[8].SetActive(true);
			selectedSceneName =  "Scene9";
			mes = Message[8];
			
		}
		else if (PlayerPrefs.GetInt("unlockedlevel") == 10)
		{
			selectionRings[9].SetActive(true);
			selectedSceneName =  "Scene10";
			mes = Message[9];
			
		}
		else if (PlayerPrefs.GetInt("unlockedlevel") == 11)
		{
			selectionRings[10].SetActive(true);
			selectedSceneName =  "Scene11";
			mes = Message[10];
			
		}
		else if (PlayerPrefs.GetInt("unlockedlevel") == 12)
		{
			selectionRings[11].SetActive(true);
			selectedSceneName =  "Scene12";
			mes = Message[11];
			
		}
		else if (PlayerPrefs.GetInt("unlockedlevel") == 13)
		{
			selectionRings[12].SetActive(true);
			selectedSceneName =  "Scene13";
			mes = Message[12];
			
		}
		else if (PlayerPrefs.GetInt("unlockedlevel") == 14)
		{
			selectionRings[13].SetActive(true);
			selectedSceneName =  "Scene14";
			mes = Message[13];
			
		}
		else if (PlayerPrefs.GetInt("unlockedlevel") == 15)
		{
			selectionRings[14].SetActive(true);
			selectedSceneName =  "Scene15";
			mes = Message[14];
			
		}
		else if (PlayerPrefs.GetInt("unlockedlevel") == 16)
		{
			selectionRings[15].SetActive(true);
			selectedSceneName =  "Scene16";
			mes = Message[15];
			
		}
		else if (PlayerPrefs.GetInt("unlockedlevel") == 17)
		{
			selectionRings[16].SetActive(true);
			selectedSceneName =  "Scene17";
			mes = Message[16];
			
		}
		else if (PlayerPrefs.GetInt("unlockedlevel") == 18)
		{
			selectionRings[17].SetActive(true);
			selectedSceneName =  "Scene18";
			mes = Message[17];
			
		}
		else if (PlayerPrefs.GetInt("unlockedlevel") == 19)
		{
			selectionRings[18].SetActive(true);
			selectedSceneName =  "Scene19";
			mes = Message[18];
			
		}

		else if (PlayerPrefs.GetInt("unlockedlevel") == 20)
		{
			selectionRings[19].SetActive(true);
			selectedSceneName =  "Scene20";
			mes = Message[19];
		}
		else if (PlayerPrefs.GetInt("unlockedlevel") == 21)
		{
			selectionRings[20].SetActive(true);
			selectedSceneName =  "Scene21";
			mes = Message[20];
		
		}
		else if (PlayerPrefs.GetInt("unlockedlevel") == 22)
		{
			selectionRings[21].SetActive(true);
			selectedSceneName =  "Scene22";
			mes = Message[21];
			
		}
		else if (PlayerPrefs.GetInt("unlockedlevel") == 23)
		{
			selectionRings[22].SetActive(true);
			selectedSceneName =  "Scene23";
			mes = Message[22];
			
		}
		else if (PlayerPrefs.GetInt("unlockedlevel") == 24)
		{
			selectionRings[23].SetActive(true);
			selectedSceneName =  "Scene24";
			mes = Message[23];
			
		}
		else if (PlayerPrefs.GetInt("unlockedlevel") == 25)
		{
			selectionRings[24].SetActive(true);
			selectedSceneName =  "Scene25";
			mes = Message[24];
			
		}
		// Clears the text before typing so characters are appended to an empty field.
		MissionDescription.text = string.Empty;
		StartCoroutine(TypeText());
	}

	 void Update()
	{
		// Escape is also what the Android back button reports, so this returns to the menu from
		// either.
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			// Hides the native ad before the menu scene loads.
			AdsManager.Instance.HideLargeNative();
			Application.LoadLevel("MenuFinal");
		}
	}

	/// <summary>
	/// Button handler for mission i, 1 to 25. Every ring is turned off first so only the chosen one
	/// stays lit; i outside 1 to 25 leaves all rings off and keeps the previous scene and text.
	/// </summary>
	public void MissionSelection(int i)
	{
		AudioSource.PlayClipAtPoint(ButtonClick, Camera.main.transform.position, PlayerPrefs.GetFloat("sound"));
		selectionRings[0].SetActive(false);
		selectionRings[1].SetActive(false);
		selectionRings[2].SetActive(false);
		selectionRings[3].SetActive(false);
		selectionRings[4].SetActive(false);
		selectionRings[5].SetActive(false);
		selectionRings[6].SetActive(false);
		selectionRings[7].SetActive(false);
		selectionRings[8].SetActive(false);
		selectionRings[9].SetActive(false);
		selectionRings[10].SetActive(false);
		selectionRings[11].SetActive(false);
		selectionRings[12].SetActive(false);
		selectionRings[13].SetActive(false);
		selectionRings[14].SetActive(false);
		selectionRings[15].SetActive(false);
		selectionRings[16].SetActive(false);
		selectionRings[17].SetActive(false);
		selectionRings[18].SetActive(false);
		selectionRings[19].SetActive(false);
		selectionRings[20].SetActive(false);
		selectionRings[21].SetActive(false);
		selectionRings[22].SetActive(false);
		selectionRings[23].SetActive(false);
		selectionRings[24].SetActive(false);

		// Mission 1 is always playable, so no progress check is made for it.
		if (i == 1)
		{
			selectionRings[0].SetActive(true);
			selectedSceneName =  "Scene1";
			mes = Message[0];

			nextButton.SetActive(true);
			lockedButton.SetActive(false);
		}
		else if (i == 2)
		{
			selectionRings[1].SetActive(true);
			selectedSceneName =  "Scene2";
			mes = Message[1];

			// Mission i is playable when progress exceeds i-1, meaning i is at most the progress.
			// For example, with progress 3, choosing 3 tests 3 > 2 and shows Next, while choosing
			// 4 tests 3 > 3 and shows the locked button.
			if(PlayerPrefs.GetInt("unlockedlevel") >1)
			{
				nextButton.SetActive(true);
				lockedButton.SetActive(false);
			}
			else
			{
				nextButton.SetActive(  false);
				lockedButton.SetActive(true);
			}
			
		}
		else if (i == 3)
		{
			selectionRings[2].SetActive(true);
			selectedSceneName =  "Scene3";
			mes = Message[2];

			if(PlayerPrefs.GetInt("unlockedlevel") >2)
			{
				nextButton.SetActive(true);
				lockedButton.SetActive(false);
			}
			else
			{
				nextButton.SetActive( false);
				lockedButton.SetActive(true);
			}
			
		}
		else if (i == 4)
		{
			selectionRings[3].SetActive(true);
			selectedSceneName =  "Scene4";
			mes = Message[3];

			if(PlayerPrefs.GetInt("unlockedlevel") >3)
			{
				nextButton.SetActive(true);
				lockedButton.SetActive(false);
			}
			else
			{
				nextButton.SetActive( false);
				lockedButton.SetActive(true);
			}
			
		}
		else if (i == 5)
		{
			selectionRings[4].SetActive(true);
			selectedSceneName =  "Scene5";
			mes = Message[4];

			if(PlayerPrefs.GetInt("unlockedlevel") >4)
			{
				nextButton.SetActive(true);
				lockedButton.SetActive(false);
			}
			else
			{
				nextButton.SetActive(  false);
				lockedButton.SetActive(true);
			}
			
		}

		else if (i == 6)
		{
			selectionRings[5].SetActive(true);
			selectedSceneName =  "Scene6";
			mes = Message[5];
			if(PlayerPrefs.GetInt("unlockedlevel") >5)
			{
				nextButton.SetActive(true);
				lockedButton.SetActive(false);
			}
			else
			{
				nextButton.SetActive(false);
				lockedButton.SetActive(true);
			}
			
		}
		else if (i == 7)
		{
			selectionRings[6].SetActive(true);
			selectedSceneName =  "Scene7";
			mes = Message[6];

			if(PlayerPrefs.GetInt("unlockedlevel") >6)
			{
				nextButton.SetActive(true);
				lockedButton.SetActive(false);
			}
			else
			{
				nextButton.SetActive( false);
				lockedButton.SetActive(true);
			}
			
		}
		else if (i == 8)
		{
			selectionRings[7].SetActive(true);
			selectedSceneName =  "Scene8";
			mes = Message[7];

			if(PlayerPrefs.GetInt("unlockedlevel") >7)
			{
				nextButton.SetActive(true);
				lockedButton.SetActive(false);
			}
			else
			{
				nextButton.SetActive( false);
				lockedButton.SetActive(true);
			}
			
		}
		else if (i == 9)
		{
			selectionRings[8].SetActive(true);
			selectedSceneName =  "Scene9";
			mes = Message[8];

			if(PlayerPrefs.GetInt("unlockedlevel") >8)
			{
				nextButton.SetActive(true);
				lockedButton.SetActive(false);
			}
			else
			{
				nextButton.SetActive( false);
				lockedButton.SetActive(true);
			}
			
		}
		else if (i == 10)
		{
			selectionRings[9].SetActive(true);
			selectedSceneName =  "Scene10";
			mes = Message[9];

			if(PlayerPrefs.GetInt("unlockedlevel") >9)
			{
				nextButton.SetActive(true);
				lockedButton.SetActive(false);
			}
			else
			{
				nextButton.SetActive( false);
				lockedButton.SetActive(true);
			}
			
		}
		else if (i == 11)
		{
			selectionRings[10].SetActive(true);
			selectedSceneName =  "Scene11";
			mes = Message[10];

			if(PlayerPrefs.GetInt("unlockedlevel") >10)
			{
				nextButton.SetActive(true);
				lockedButton.SetActive(false);
			}
			else
			{
				nextButton.SetActive( false);
				lockedButton.SetActive(true);
			}
			
		}
		else if (i == 12)
		{
			selectionRings[11].SetActive(true);
			selectedSceneName =  "Scene12";
			mes = Message[11];
			if(PlayerPrefs.GetInt("unlockedlevel") >11)
			{
				nextButton.SetActive(true);
				lockedButton.SetActive(false);
			}
			else
			{
				nextButton.SetActive( false);
				lockedButton.SetActive(true);
			}
			
		}
		else if (i == 13)
		{
			selectionRings[12].SetActive(true);
			selectedSceneName =  "Scene13";
			mes = Message[12];

			if(PlayerPrefs.GetInt("unlockedlevel") >12)
			{
				nextButton.SetActive(true);
				lockedButton.SetActive(false);
			}
			else
			{
				nextButton.SetActive( false);
				lockedButton.SetActive(true);
			}
			
		}
		else if (i == 14)
		{
			selectionRings[13].SetActive(true);
			selectedSceneName =  "Scene14";
			mes = Message[13];

			if(PlayerPrefs.GetInt("unlockedlevel") >13)
			{
				nextButton.SetActive(true);
				lockedButton.SetActive(false);
			}
			else
			{
				nextButton.SetActive( false);
				lockedButton.SetActive(true);
			}
			
		}
		else if (i == 15)
		{
			selectionRings[14].SetActive(true);
			selectedSceneName =  "Scene15";
			mes = Message[14];

			if(PlayerPrefs.GetInt("unlockedlevel") >14)
			{
				nextButton.SetActive(true);
				lockedButton.SetActive(false);
			}
			else
			{
				nextButton.SetActive( false);
				lockedButton.SetActive(true);
			}
			
		}
		else if (i == 16)
		{
			selectionRings[15].SetActive(true);
			selectedSceneName =  "Scene16";
			mes = Message[15];
			if(PlayerPrefs.GetInt("unlockedlevel") >15)
			{
				nextButton.SetActive(true);
				lockedButton.SetActive(false);
			}
			else
			{
				nextButton.SetActive( false);
				lockedButton.SetActive(true);
			}
			
		}
		else if (i == 17)
		{
			selectionRings[16].SetActive(true);
			selectedSceneName =  "Scene17";
			mes = Message[16];
			if(PlayerPrefs.GetInt("unlockedlevel") >16)
			{
				nextButton.SetActive(true);
				lockedButton.SetActive(false);
			}
			else
			{
				nextButton.SetActive( false);
				lockedButton.SetActive(true);
			}
			
		}
		else if (i == 18)
		{
			selectionRings[17].SetActive(true);
			selectedSceneName =  "Scene18";
			mes = Message[17];
			if(PlayerPrefs.GetInt("unlockedlevel") >17)
			{
				nextButton.SetActive(true);
				lockedButton.SetActive(false);
			}
			else
			{
				nextButton.SetActive( false);
				lockedButton.SetActive(true);
			}
			
		}
		else if (i == 19)
		{
			selectionRings[18].SetActive(true);
			selectedSceneName =  "Scene19";
			mes = Message[18];
			if(PlayerPrefs.GetInt("unlockedlevel") >18)
			{
				nextButton.SetActive(true);
				lockedButton.SetActive(false);
			}
			else
			{
				nextButton.SetActive( false);
				lockedButton.SetActive(true);
			}
			
		}
		
		else if (i == 20)
		{
			selectionRings[19].SetActive(true);
			selectedSceneName =  "Scene20";
			mes = Message[19];
			if(PlayerPrefs.GetInt("unlockedlevel") >19)
			{
				nextButton.SetActive(true);
				lockedButton.SetActive(false);
			}
			else
			{
				nextButton.SetActive( false);
				lockedButton.SetActive(true);
			}
		}
		else if (i == 21)
		{
			selectionRings[20].SetActive(true);
			selectedSceneName =  "Scene21";
			mes = Message[20];
			if(PlayerPrefs.GetInt("unlockedlevel") >20)
			{
				nextButton.SetActive(true);
				lockedButton.SetActive(false);
			}
			else
			{
				nextButton.SetActive( false);
				lockedButton.SetActive(true);
			}
		}
		else if (i == 22)
		{
			selectionRings[21].SetActive(true);
			selectedSceneName =  "Scene22";
			mes = Message[21];
			if(PlayerPrefs.GetInt("unlockedlevel") >21)
			{
				nextButton.SetActive(true);
				lockedButton.SetActive(false);
			}
			else
			{
				nextButton.SetActive( false);
				lockedButton.SetActive(true);
			}
			
		}
		else if (i == 23)
		{
			selectionRings[22].SetActive(true);
			selectedSceneName =  "Scene23";
			mes = Message[22];
			if(PlayerPrefs.GetInt("unlockedlevel") >22)
			{
				nextButton.SetActive(true);
				lockedButton.SetActive(false);
			}
			else
			{
				nextButton.SetActive( false);
				lockedButton.SetActive(true);
			}
		}
		else if (i == 24)
		{
			selectionRings[23].SetActive(true);
			selectedSceneName = "Scene24";
			mes = Message[23];
			if(PlayerPrefs.GetInt("unlockedlevel") >23)
			{
				nextButton.SetActive(true);
				lockedButton.SetActive(false);
			}
			else
			{
				nextButton.SetActive( false);
				lockedButton.SetActive(true);
			}
		}
		else if (i == 25)
		{
			selectionRings[24].SetActive(true);
			selectedSceneName =  "Scene25";
			mes = Message[24];

			if(PlayerPrefs.GetInt("unlockedlevel") >24)
			{
				nextButton.SetActive(true);
				lockedButton.SetActive(false);
			}
			else
			{
				nextButton.SetActive( false);
				lockedButton.SetActive(true);
			}
			
		}

		// Stops an earlier TypeText before restarting it; without this two coroutines would append
		// letters of different texts into the same field.
		StopAllCoroutines();
		
		// Reset so the new text does not follow the remains of the previous one.
		MissionDescription.text = string.Empty;
		StartCoroutine(TypeText());
		
	}

	/// <summary>
	/// Appends mes one character per step, playing the typing sound at the world origin when a clip
	/// is assigned. Each step waits one frame and then letterPause seconds; for example 60
	/// characters at 0.2 take a little over 12 seconds.
	/// </summary>
	IEnumerator TypeText()
	{
		// Reads the shared field mes, so a selection must set it before this coroutine starts.
		foreach (char letter in mes.ToCharArray())
		{
			MissionDescription.text += letter;
			
			if(typeSound1) AudioSource.PlayClipAtPoint(typeSound1, new Vector3(0,0,0));
			
			// The one-frame yield runs before the timed wait, adding a frame to each character's
			// delay.
			yield return 0;
			yield return new WaitForSeconds(letterPause);
		}
	}
	/// <summary>
	/// Shows the loading canvas at once, shows the interstitial after 1 second and starts the scene
	/// load after 3. Both Invoke calls name methods by string, so renaming LoadInterstitialAD or
	/// Lod breaks them without a compile error.
	/// </summary>
	public void nextLevel()
	{
		Invoke("LoadInterstitialAD", 1.0f );
		LoadingCanvas.SetActive(true);
		Invoke("Lod",3.0f);
		AdsManager.Instance.HideLargeNative();
		}
	/// <summary>
	/// Loads whatever selectedSceneName holds when the 3-second delay ends, so a selection made
	/// during that delay changes the target.
	/// </summary>
	void Lod()
	{
		Application.LoadLevelAsync(selectedSceneName);

	}

	/// <summary>
	/// Plays the click at the camera with the volume saved under "sound", which reads as 0 if never
	/// saved, then returns to the menu; the call returns, so the ad is still hidden afterwards.
	/// </summary>
	public void back()
	{
		AudioSource.PlayClipAtPoint(ButtonClick, Camera.main.transform.position, PlayerPrefs.GetFloat("sound"));
		Application.LoadLevel("MenuFinal");
		AdsManager.Instance.HideLargeNative();
	}
	
	void LoadInterstitialAD()
	{
		// A value of 0, which is also what an unset key reads as, means ads are shown.
		if(PlayerPrefs.GetInt("remove_ads") == 0)
		{
			AdsManager.Instance.ShowInterstitail();
		}
	}

	/// <summary>
	/// Reveals button groups by the slider's own value rather than the passed argument. Only exact
	/// values act: 0 shows Levels 0 to 4 and 0.25 shows Levels 5 to 9; other values do nothing, and
	/// nothing is hidden when the slider moves away.
	/// </summary>
	public void Slider_Changed(float changeval)
	{
		if(objslid.value == 0)
		{
			Levels[0].SetActive(true);
			Levels[1].SetActive(true);
			Levels[2].SetActive(true);
			Levels[3].SetActive(true);
			Levels[4].SetActive(true);
		}
		else if(objslid.value == 0.25)
		{
			Levels[5].SetActive(true);
			Levels[6].SetActive(true);
			Levels[7].SetActive(true);
			Levels[8].SetActive(true);
			Levels[9].SetActive(true);
		}
	}
}
