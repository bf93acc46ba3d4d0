using UnityEngine;

/// <summary>
/// Free camera view: dragging or the Horizontal axis turns the camera around the shown jet.
/// </summary>
public class camRot : MonoBehaviour
{
	public Transform target;
	public float speed = 60;

	void Update()
	{
		float turn = Input.GetAxis("Horizontal");
		if (Input.GetButton("Fire1") && Input.touchCount > 0)
		{
			turn += Input.GetTouch(0).deltaPosition.x * 0.1f;
		}
		transform.RotateAround(target.position, Vector3.up, turn * speed * Time.deltaTime);
	}
}
