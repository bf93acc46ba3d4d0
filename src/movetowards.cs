/*
 * Moves the object toward the MissionComplete-tagged object at 15 units per second, stopping on
 * arrival without overshooting.
 */
using UnityEngine;

public class movetowards : MonoBehaviour {

    public Transform Target;
     
  
    void Start ()
    {
        Target = GameObject.FindGameObjectWithTag("MissionComplete").transform;

    
	}
	
	void Update ()
    {

        transform.position = Vector3.MoveTowards(transform.position, Target.position, Time.deltaTime * 15);
	
	}
}
