/*
 * Once a second, schedules a shot after a random delay of 0, 1 or 2 seconds, and fires bbb only
 * when a forward raycast first hits an object tagged ground.
 */
using UnityEngine;

public class bombing : MonoBehaviour {

	// Use this for initialization
	void Start ()
    {
	    InvokeRepeating("startBombing",0f,1f);
	}
	
	// Update is called once per frame
	void Update ()
    {
	
	}

    void startBombing()
    {
        Invoke("fir",Random.Range(0,3));
    }

    public WeaponLauncher bbb;
    void fir()
    {
        RaycastHit Hit;
        if(Physics.Raycast(transform.position,transform.forward,out Hit))
        {
            if(Hit.collider.gameObject.tag=="ground")
            {
                bbb.Shoot();
            }
        }
    }
}
