using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// Drives a fill image from the DamageManager on the same object.
/// </summary>
public class PlayerHealth : MonoBehaviour {

	public DamageManager dm;
	private float starthealth;
	public Image PlayerHealtImage;
	// Use this for initialization
	void Start () 
	{
		// Overwrites any inspector value with the sibling component, which must exist.
		dm = this.gameObject.GetComponent<DamageManager>();
		// Health at Start is treated as full; if it is 0 the fill division below is by zero.
		starthealth = dm.HP;
	}
	
	// Update is called once per frame
	void LateUpdate () { 

		// Ratio of current to starting health, e.g. 40 of 160 gives 0.25; runs in LateUpdate so it
		// sees this frame's damage.
		PlayerHealtImage.fillAmount = (dm.HP)/(starthealth);
	}
}
