/*
 * Eases this object's rotation toward player_homove_parent in LateUpdate, which runs after the
 * frame's Update calls. Yaw eases at rate 4, slower than pitch and roll at 6, and LerpAngle takes
 * the short way around 360 degrees.
 */
using UnityEngine;

public class turning : MonoBehaviour
{
 
    public GameObject player_homove_parent;
	
	void Start ()
	{
		
	}
	
	void LateUpdate ()
	{
        	transform.eulerAngles = new Vector3(Mathf.LerpAngle(transform.eulerAngles.x, player_homove_parent.transform.eulerAngles.x , 6 * Time.deltaTime),
                                            Mathf.LerpAngle(transform.eulerAngles.y, player_homove_parent.transform.eulerAngles.y, 4 * Time.deltaTime),
                                            Mathf.LerpAngle(transform.eulerAngles.z, player_homove_parent.transform.eulerAngles.z, 6 * Time.deltaTime));
	
	}
}
