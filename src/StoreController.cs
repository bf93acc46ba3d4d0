/*
 * Store screen that shows one entry at a time from the parallel arrays helis and Bars, with the
 * selected index kept in the "helinum" PlayerPrefs key. helicheker maps each index from 0 to 10 to
 * a name, a price text, an ownership key and the Play/Buy button states. Buy checks cash, records
 * ownership, deducts the price through transaction and grants boosts. If cash is short it opens
 * the purchase bundle panel, which hides the store controls until ClosePurchaseBundle restores
 * them.
 */
using UnityEngine;
using UnityEngine.UI;

public class StoreController : MonoBehaviour {


	public GameObject[] helis;
	public GameObject[] Bars;


	/// <summary>
	/// Current index into helis and Bars; both arrays are indexed together, so Bars needs at least
	/// helis.Length elements.
	/// </summary>
	int i;

	public Text dollartext;
	public GameObject play;
	public GameObject buy;
	public GameObject price;


	bool boost;
	bool boostin;
	int speed;

	public AudioClip ButtonClick;
	public AudioClip warning;
	 

	public Text JetName;
	public Text jetPrice;
	public GameObject PurchaseBundle;
	public GameObject NextButton;
	public GameObject PreviousButton;
	public GameObject backButton;
	public GameObject dollarImage;
	
	// Use this for initialization
	void Awake () {


	}


	void Start () {

// Keeps the screen from sleeping while in the store.
Screen.sleepTimeout=SleepTimeout.NeverSleep;

		// The saved index falls back to i (0 on first run) and must be below helis.Length for the
		// lookups that follow.
		i=PlayerPrefs.GetInt("helinum",i);
	
helis[i].SetActive(true);
Bars[i].SetActive(true);
	
// Writing it back ensures the key exists even on first run.
PlayerPrefs.SetInt("helinum",i);
		
		helicheker();

	}
	
	// Update is called once per frame
	void Update () {

// Escape first closes an open purchase panel, and only when none is open does it leave for
// MenuFinal.
if(Input.GetKeyDown(KeyCode.Escape))
{
if(PurchaseBundle.activeInHierarchy == true)
{
ClosePurchaseBundle();
}
else
{
	Application.LoadLevel("MenuFinal");
}
}

	// The N key does the same as the Next button.
	if(Input.GetKeyDown(KeyCode.N))
	{

	next();
	}
}

	/// <summary>
	/// Steps forward and wraps from the last index to 0; with 11 entries, i=10 goes to 0. The index
	/// is saved each step so Play uses the current choice.
	/// </summary>
	public void next(){


				// The click volume comes from the "sound" preference.
				AudioSource.PlayClipAtPoint(ButtonClick,Camera.main.transform.position,PlayerPrefs.GetFloat("sound"));
		if(i<helis.Length-1)
		{
		helis[i].SetActive(false);
		Bars[i].SetActive(false);
		i=i+1;
		

		PlayerPrefs.SetInt("helinum",i);
		helis[i].SetActive(true);
		Bars[i].SetActive(true);
		}
		else{
			helis[i].SetActive(false);
		Bars[i].SetActive(false);
			i=0;
		PlayerPrefs.SetInt("helinum",i);
			helis[i].SetActive(true);
			Bars[i].SetActive(true);
		}
		helicheker();
	}

	/// <summary>
	/// Steps back and wraps from 0 to helis.Length-1.
	/// </summary>
	public void previous(){


				AudioSource.PlayClipAtPoint(ButtonClick,Camera.main.transform.position,PlayerPrefs.GetFloat("sound"));


		boost=true;
		if(i>0){
		helis[i].SetActive(false);
		Bars[i].SetActive(false);
		i=i-1;
		

		PlayerPrefs.SetInt("helinum",i);
		helis[i].SetActive(true);
		Bars[i].SetActive(true);
		}
		else{
			helis[i].SetActive(false);
		Bars[i].SetActive(false);
			i=helis.Length-1;
		PlayerPrefs.SetInt("helinum",i);
			helis[i].SetActive(true);
			Bars[i].SetActive(true);
		}
		helicheker();
	}

	/// <summary>
	/// Index 0 has no ownership key and is always playable. Indices outside 0 to 10 leave name,
	/// price and buttons as they were. Each price text here must match the cash threshold for the
	/// same index in Buy.
	/// </summary>
	void helicheker(){
		// Cash is shown with a "$" prefix and defaults to 0.
		dollartext.text="$"+PlayerPrefs.GetInt("cash",0).ToString();

		if(i==0){
		jetPrice.text=string.Empty;

			play.SetActive(true);
			buy.SetActive(false);
			JetName.text="f16";

		}
		else if(i==5){
			JetName.text="f15";
			if(PlayerPrefs.GetInt("f15",0)==1){
				jetPrice.text=string.Empty;
				play.SetActive(true);
				buy.SetActive(false);
			}
			else{
				jetPrice.text="$98000";
				play.SetActive(false);
				buy.SetActive(true);
			}
			
		}
		else if(i==9){
			JetName.text="f22";
			if(PlayerPrefs.GetInt("f22",0)==1){
				jetPrice.text=string.Empty;
				
				play.SetActive(true);
				buy.SetActive(false);
			}
			else{
				jetPrice.text="$235000";
				play.SetActive(false);
				buy.SetActive(true);
			}
		}
		else if(i==10){
			JetName.text="f35";
			if(PlayerPrefs.GetInt("f35",0)==1){
				jetPrice.text=string.Empty;
				
				play.SetActive(true);
				buy.SetActive(false);
			}
			else{
				jetPrice.text="$285000";
				play.SetActive(false);
				buy.SetActive(true);
			}
			
		}
		else if(i==8){
			JetName.text="typhoon";
			if(PlayerPrefs.GetInt("typhoon",0)==1){
				jetPrice.text=string.Empty;
				
				play.SetActive(true);
				buy.SetActive(false);
			}
			else{
				jetPrice.text="$195000";
				play.SetActive(false);
				buy.SetActive(true);
			}
		}

		else if(i==6){
			JetName.text="rafale";
			if(PlayerPrefs.GetInt("rafale",0)==1){
				jetPrice.text=string.Empty;
				
				play.SetActive(true);
				buy.SetActive(false);
			}
			else{
				jetPrice.text="$125000";
				play.SetActive(false);
				buy.SetActive(true);
			}
		}

		else if(i==4){
			JetName.text="mirage";
			if(PlayerPrefs.GetInt("mirage",0)==1){
				jetPrice.text=string.Empty;
				
				play.SetActive(true);
				buy.SetActive(false);
			}
			else{
				jetPrice.text="$75000";
				play.SetActive(false);
				buy.SetActive(true);
			}

		}
		else if(i==1){
			JetName.text="MIG21";
			if(PlayerPrefs.GetInt("mig21",0)==1){
				jetPrice.text=string.Empty;
				
				play.SetActive(true);
				buy.SetActive(false);
			}
			else{
				jetPrice.text="$12000";
				play.SetActive(false);
				buy.SetActive(true);
			}

		}
		else if(i==2){
			JetName.text="MIG25";
			if(PlayerPrefs.GetInt("mig25",0)==1){
				jetPrice.text=string.Empty;
				
				play.SetActive(true);
				buy.SetActive(false);
			}
			else{
				jetPrice.text="$26000";
				play.SetActive(false);
				buy.SetActive(true);
			}

		}
		else if(i==3){
			JetName.text="MIG29";
			if(PlayerPrefs.GetInt("mig29",0)==1){
				jetPrice.text=string.Empty;
				
				play.SetActive(true);
				buy.SetActive(false);
			}
			else{
				jetPrice.text="$48000";
				play.SetActive(false);
				buy.SetActive(true);
			}

		}

		else if(i==7){
			JetName.text="SU35";
			if(PlayerPrefs.GetInt("su35",0)==1){
				jetPrice.text=string.Empty;
				
				play.SetActive(true);
				buy.SetActive(false);
			}
			else{
				jetPrice.text="$160000";
				play.SetActive(false);
				buy.SetActive(true);
			}
			
		}
	}

	/// <summary>
	/// Index 0 and any index not listed do nothing. Buying index 2 with 30000 cash sets "mig25" to
	/// 1, leaves 4000 cash, adds 4 boosts and switches to Play.
	/// </summary>
	public void Buy(){


		if(i==8){
			// The >= test means cash equal to the price is enough.
			if(PlayerPrefs.GetInt("cash",0)>=195000){
				PlayerPrefs.SetInt("typhoon",1);
			transaction(195000);
			helicheker();

				PlayerPrefs.SetInt("boosts",(PlayerPrefs.GetInt("boosts")+4));
			}
			else{
				ShowPurchaseBundle();
			}
		} 

		else if(i==6){
			if(PlayerPrefs.GetInt("cash",0)>=125000){
				PlayerPrefs.SetInt("rafale",1);
				
				transaction(125000);
				helicheker();

				PlayerPrefs.SetInt("boosts",(PlayerPrefs.GetInt("boosts")+4));
			}
			else{
					ShowPurchaseBundle();
			}
		} 

		else if(i==4){
			if(PlayerPrefs.GetInt("cash",0)>=75000){
				PlayerPrefs.SetInt("mirage",1);
				transaction(75000);
			PlayerPrefs.SetInt("boosts",(PlayerPrefs.GetInt("boosts")+4));
				helicheker();
			}
			else{
					ShowPurchaseBundle();
			}
		} 


		else if(i==5){
			if(PlayerPrefs.GetInt("cash",0)>=98000){
				PlayerPrefs.SetInt("f15",1);
				transaction(98000);
			PlayerPrefs.SetInt("boosts",(PlayerPrefs.GetInt("boosts")+4));
				helicheker();
			}
			else{
					ShowPurchaseBundle();
			}
		} 


		else if(i==10){
			if(PlayerPrefs.GetInt("cash",0)>=285000){
				PlayerPrefs.SetInt("f35",1);
				transaction(285000);
			PlayerPrefs.SetInt("boosts",(PlayerPrefs.GetInt("boosts")+4));
				helicheker();
			} 
			else{
					ShowPurchaseBundle();
			}
		} 
		else if(i==9){
			if(PlayerPrefs.GetInt("cash",0)>=235000){
				PlayerPrefs.SetInt("f22",1);
				transaction(235000);
			PlayerPrefs.SetInt("boosts",(PlayerPrefs.GetInt("boosts")+4));
				helicheker();
			}
			else{
					ShowPurchaseBundle();
			}
		} 
		else if(i==1){
			
			if(PlayerPrefs.GetInt("cash",0)>=12000){
				PlayerPrefs.SetInt("mig21",1);
				transaction(12000);
			PlayerPrefs.SetInt("boosts",(PlayerPrefs.GetInt("boosts")+4));
				helicheker();
			}
			else{
					ShowPurchaseBundle();
			}
		} 
		else if(i==2){
			if(PlayerPrefs.GetInt("cash",0)>=26000){
				PlayerPrefs.SetInt("mig25",1);
				transaction(26000);
			PlayerPrefs.SetInt("boosts",(PlayerPrefs.GetInt("boosts")+4));
				helicheker();
			}
			else{
					ShowPurchaseBundle();
			}
		} 
		else if(i==3){
			if(PlayerPrefs.GetInt("cash",0)>=48000){
				PlayerPrefs.SetInt("mig29",1);
				transaction(48000);
			PlayerPrefs.SetInt("boosts",(PlayerPrefs.GetInt("boosts")+4));
				helicheker();
			}
			else{
					ShowPurchaseBundle();
		}
		} 
		else if(i==7){
			if(PlayerPrefs.GetInt("cash",0)>=160000){
				PlayerPrefs.SetInt("su35",1);
				transaction(160000);
			PlayerPrefs.SetInt("boosts",(PlayerPrefs.GetInt("boosts")+4));
				helicheker();
			}
			else{
					ShowPurchaseBundle();
			}
		} 



	}
	

	/// <summary>
	/// Subtracts with no balance check, so callers must check first. The text set here has no "$";
	/// the helicheker call that follows in Buy rewrites it with the prefix.
	/// </summary>
	void transaction(int amount){
		
		PlayerPrefs.SetInt("cash",PlayerPrefs.GetInt("cash",0)-amount);
		dollartext.text=PlayerPrefs.GetInt("cash",0).ToString();
	}

	/// <summary>
	/// Hides every store control, including Buy and Back, so the panel is the only way forward
	/// until it is closed.
	/// </summary>
	public void ShowPurchaseBundle()
	{
		AudioSource.PlayClipAtPoint(warning,Camera.main.transform.position,PlayerPrefs.GetFloat("sound"));
			NextButton.SetActive(false);
			PreviousButton.SetActive(false);
		jetPrice.gameObject.SetActive(false);
			play.SetActive(false);
			JetName.gameObject.SetActive(false);
		dollartext.gameObject.SetActive(false);
		dollarImage.SetActive(false);
		
		
			buy.SetActive(false);
		backButton.SetActive(false);
			PurchaseBundle.SetActive(true);
	}

	/// <summary>
	/// Play is switched on unconditionally, so helicheker must run afterwards to reset Play and Buy
	/// by ownership.
	/// </summary>
	public void ClosePurchaseBundle()
	{
			NextButton.SetActive(true);
		PreviousButton.SetActive(true);
		jetPrice.gameObject.SetActive(true);
		play.SetActive(true);
		JetName.gameObject.SetActive(true);
		dollartext.gameObject.SetActive(true);
		dollarImage.SetActive(true);
		
		
		backButton.SetActive(true);
			helicheker();
		PurchaseBundle.SetActive(false);
		
	}


	/// <summary>
	/// The scene name comes from the caller; the chosen index is already saved in "helinum".
	/// </summary>
	public void Play(string nam){

		AudioSource.PlayClipAtPoint(ButtonClick,Camera.main.transform.position,PlayerPrefs.GetFloat("sound"));
Application.LoadLevel(nam);
	}

}
