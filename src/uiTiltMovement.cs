/*
 * Shifts a UI element away from its starting anchored position using tilt input. That input is the
 * calibrated accelerometer on Android and the Horizontal and Vertical axes elsewhere. Full input
 * moves it 135 units in x and 60 in y, eased in each frame.
 */
using UnityEngine;

public class uiTiltMovement : MonoBehaviour
{ 
    Vector3 offset;
    Vector3 input;
    Vector3 startPos;
    RectTransform self;
	
	void Start ()
	{
		self = GetComponent<RectTransform>();
        startPos = self.anchoredPosition;
	}
	
	void Update ()
	{
       input = Application.platform == RuntimePlatform.Android? AccelerometerCalibrator.CalliberatedInput:  new Vector3(Input.GetAxis("Horizontal") , Input.GetAxis("Vertical"), 0);
        
        offset.x = Mathf.Lerp(offset.x, input.x * 135, Time.deltaTime * 6.75f);
        offset.y = Mathf.Lerp(offset.y, input.y *60 , Time.deltaTime *6.5f );
        self.anchoredPosition = startPos+offset;


	}
	
	
}
