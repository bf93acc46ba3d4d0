using UnityEngine;

public class animationHelper : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Each enable flips fillOrigin between 0 and 1; other origin values are left unchanged.
	/// </summary>
	void OnEnable()
	{
		if(gameObject.GetComponent<UnityEngine.UI.Image>().fillOrigin==0)
		{
			gameObject.GetComponent<UnityEngine.UI.Image>().fillOrigin=1;
		}
		else if(gameObject.GetComponent<UnityEngine.UI.Image>().fillOrigin==1)
		{
			gameObject.GetComponent<UnityEngine.UI.Image>().fillOrigin=0;
		}
	}
}
