/*
 * A brief slow-motion knockback. 0.2s after Start, time slows to 0.2 and the object moves forward.
 * Later, time becomes 0.5 and the object drifts backward at a speed easing from 100 toward 0.
 */
using UnityEngine;

public class moveBack : MonoBehaviour {

    float sp;
    bool back;
    bool forward;

	void Start ()
	{
	
        Invoke("stopTime", 0.2f);

        sp = 100;
	}
	
	void Update ()
	{

        if (back)
        {
            sp = Mathf.Lerp(sp, 0.0f, Time.deltaTime*1.25f);
           

            transform.Translate(-Vector3.forward* Time.deltaTime * sp);

        }


        if (forward)
        {

            transform.Translate(Vector3.forward* Time.deltaTime * 10.0f);

        }
	
	}

    void stopTime()
    {

        Time.timeScale = 0.2f;

        forward = true;

        // Invoke counts scaled time, so at timeScale 0.2 this 0.5s delay lasts 2.5 real seconds.
        Invoke("backward", 0.5f);

    }

    void backward()
    {

        back = true;

        forward = false;

        Time.timeScale = 0.5f;

    }
}
