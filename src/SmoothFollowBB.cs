/*
 * Each LateUpdate eases distance toward TargetDistance and places the camera that far behind
 * CamHelper along its forward axis, facing it.
 */
using UnityEngine;

public class SmoothFollowBB : MonoBehaviour
{

	public Transform target;

	public float distance;
	public JetController jt;
	public float TargetDistance;
	void Start ()
	{
	target= GameObject.Find("CamHelper").transform; 
		jt=GameObject.FindGameObjectWithTag("Player").GetComponent<JetController>();
	}

	void LateUpdate () {
		if (!target)
						return;
		// A factor of 1.25 * deltaTime closes about 2% of the gap per frame at 60 fps.
		distance = Mathf.Lerp (distance, TargetDistance, Time.deltaTime * 1.25f);
		transform.position  = target.position - target.forward.normalized * distance;
	transform.LookAt(target);

	}
}
