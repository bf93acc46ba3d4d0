/*
 * Sets up a level-select screen from the saved "unlockedlevel" count. checker opens each level
 * button up to that count, hiding its lock and showing its label and the star fill saved for the
 * level before it, and ActiveMission marks the newest unlocked level. The Escape key loads the
 * store scene.
 */
using UnityEngine;
using UnityEngine.UI;
 
public class Levels : MonoBehaviour
{


	/// <summary>
	/// Level1 is never locked or unlocked here; only Levels 2 to 5 are enabled by checker.
	/// </summary>
	public Button Level1,Level2,Level3,Level4,Level5;
	public Image Star1,Star2,Star3,Star4,Star5,Star1bg,Star2bg,Star3bg,Star4bg,Star5bg;

	void Awake()
	{


	}
	
	void Start() 
	{
		checker ();	
	}

	void Update()
	{  
		if (Input.GetKeyDown (KeyCode.Escape)) {  
			Application.LoadLevel("store");
		}
	}

	public void checker()
	{
		// unlockedlevel defaults to 1 when nothing is saved, so only level 1 is open on a first
		// run.
		if (PlayerPrefs.GetInt ("unlockedlevel", 1) >= 2)
		{  
			// The checks add up: a saved value of 4 unlocks levels 2, 3 and 4, shows Star1 to
			// Star3, and calls ActiveMission three times with the same result.
			Level2.gameObject.GetComponent<Button>().enabled = true;
			Level2.gameObject.transform.FindChild("Lock").gameObject.GetComponent<Image>().enabled=false;
			Level2.gameObject.transform.FindChild("Text").gameObject.GetComponent<Text>().enabled=true;
			Star1.gameObject.SetActive(true);
			Star1bg.gameObject.SetActive(true);
			// Star N shows the saved fill for level N once the next level is open; a missing key
			// gives an empty star.
			Star1.fillAmount=PlayerPrefs.GetFloat("star1",0f);
			ActiveMission();
		}
		if(PlayerPrefs.GetInt ("unlockedlevel", 1) >= 3)
		{  
			Level3.gameObject.GetComponent<Button>().enabled = true;
			Level3.gameObject.transform.FindChild("Lock").gameObject.GetComponent<Image>().enabled=false;
			Level3.gameObject.transform.FindChild("Text").gameObject.GetComponent<Text>().enabled=true;
			Star2.gameObject.SetActive(true);
			Star2bg.gameObject.SetActive(true);
			Star2.fillAmount=PlayerPrefs.GetFloat("star2",0f);
			ActiveMission();
		} 
		if (PlayerPrefs.GetInt ("unlockedlevel", 1) >= 4)
		{ 
			Level4.gameObject.GetComponent<Button>().enabled = true;
			Level4.gameObject.transform.FindChild("Lock").gameObject.GetComponent<Image>().enabled=false;
			Level4.gameObject.transform.FindChild("Text").gameObject.GetComponent<Text>().enabled=true;
			Star3.gameObject.SetActive(true);
			Star3bg.gameObject.SetActive(true);
			Star3.fillAmount=PlayerPrefs.GetFloat("star3",0f);
			ActiveMission();
		}  
		if (PlayerPrefs.GetInt ("unlockedlevel", 1) >= 5)
		{ 
			Level5.gameObject.GetComponent<Button>().enabled = true;
			Level5.gameObject.transform.FindChild("Lock").gameObject.GetComponent<Image>().enabled=false;
			Level5.gameObject.transform.FindChild("Text").gameObject.GetComponent<Text>().enabled=true;
			Star4.gameObject.SetActive(true);
			Star4bg.gameObject.SetActive(true);
			Star4.fillAmount=PlayerPrefs.GetFloat("star4",0f);
			ActiveMission();
		}
		if (PlayerPrefs.GetInt ("unlockedlevel", 1) >= 6)
		{
			// A value of 6 or more shows Star5 although there is no sixth button.
			Star5.gameObject.SetActive(true);
			Star5bg.gameObject.SetActive(true);
			Star5.fillAmount=PlayerPrefs.GetFloat("star5",0f);
			ActiveMission();
		}
	}
	public void ActiveMission()
	{
		// Level1's markers are turned off first, because this runs only once level 2 is open.
		Level1.gameObject.transform.FindChild("Image1").gameObject.SetActive(false);
		Level1.gameObject.transform.FindChild("Image2").gameObject.SetActive(false);
		// Only the button whose number equals the saved value is marked, and at 6 or more none is;
		// markers on earlier buttons are not turned off here.
		if ( PlayerPrefs.GetInt ("unlockedlevel", 1)==2)
		{
			Level2.gameObject.transform.FindChild("Image1").gameObject.SetActive(true);
			Level2.gameObject.transform.FindChild("Image2").gameObject.SetActive(true);
		}
		else if ( PlayerPrefs.GetInt ("unlockedlevel", 1)==3 )
		{
			Level3.gameObject.transform.FindChild("Image1").gameObject.SetActive(true);
			Level3.gameObject.transform.FindChild("Image2").gameObject.SetActive(true);
		}
		else if ( PlayerPrefs.GetInt ("unlockedlevel", 1)==4 )
		{
			Level4.gameObject.transform.FindChild("Image1").gameObject.SetActive(true);
			Level4.gameObject.transform.FindChild("Image2").gameObject.SetActive(true);
		}
		else if ( PlayerPrefs.GetInt ("unlockedlevel", 1)==5 )
		{
			Level5.gameObject.transform.FindChild("Image1").gameObject.SetActive(true);
			Level5.gameObject.transform.FindChild("Image2").gameObject.SetActive(true);
		}
	}
}
