using UnityEngine;

public class velocityMinimizer : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        gameObject.GetComponent<Rigidbody>().velocity = gameObject.GetComponent<Rigidbody>().velocity.normalized;
        
	}


    /// <summary>
    /// Stops physics from moving the body for 0.3 scaled seconds, then restores it.
    /// </summary>
    void off()
    {

        gameObject.GetComponent<Rigidbody>().isKinematic = true;
        Invoke("on", 0.3f);

    }

    void on()
    {
        gameObject.GetComponent<Rigidbody>().isKinematic = false;

    }  
}
