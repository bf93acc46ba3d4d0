/*
 * Moves the object right at zMovementSpeed and, every delay seconds, sets its y to a random value
 * within a band. The band is -3 to 3 while Commands is playing or A is held. Otherwise it is 0 to
 * 0, which pins y at 0.
 */
using UnityEngine;

public class soundpulse : MonoBehaviour {

    float lastPick;
    public float delay;

    public float Lower_val;
    public float Upper_val;
    public AudioSource Commands;

    public float zMovementSpeed = 5.0f;

	void Start ()
    {
        lastPick = Time.time;
	
	}
	
	void Update ()
    {
      
        if (Commands.isPlaying)
        {

            Lower_val = -3;
            Upper_val = 3;
        }
        else if (Input.GetKey(KeyCode.A))
        {
            Lower_val = -3;
            Upper_val = 3;
        }
        else
        {
            Lower_val = 0;
            Upper_val = 0;
        }
     transform.Translate(Vector3.right * Time.deltaTime * zMovementSpeed);
        
        // With a delay of 0.1, y is resampled about ten times per second.
        if (Time.time > lastPick+delay)
        {

           transform.position= new Vector3(transform.position.x,Random.Range(Lower_val,Upper_val),transform.position.z);

            lastPick = Time.time;
        }

        
	
	}
}
