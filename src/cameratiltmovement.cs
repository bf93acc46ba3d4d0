/*
 * Tilts this object away from its starting local rotation by smoothed input: calibrated
 * accelerometer on Android, the Horizontal and Vertical axes elsewhere. Full input reaches about
 * 17 degrees of pitch and 20 degrees of yaw.
 */
using UnityEngine;

public class cameratiltmovement : MonoBehaviour {

    Vector3 rot;
    Vector3 input;
	Vector3 srot;
	// Use this for initialization
	void Start () {
		srot = transform.localEulerAngles;
	}
	
	// Update is called once per frame
	void Update () {

        input = Application.platform == RuntimePlatform.Android ?
          AccelerometerCalibrator.CalliberatedInput :
          new Vector3(Input.GetAxis("Horizontal"), Input.GetAxis("Vertical"), 0.0f);

        rot.x = Mathf.LerpAngle(rot.x, input.y * 17, Time.deltaTime * 2.75f);
        rot.y = Mathf.LerpAngle(rot.y, input.x * 20, Time.deltaTime * 2.5f);

        transform.localEulerAngles = srot+(rot);
     
	
	}
}
