using UnityEngine; 

public class TrainMovement : MonoBehaviour {

	// Use this for initialization
	void Start ()
    {
	
	}
	
	// Update is called once per frame
	void LateUpdate ()
    {
        // Loops along x: past 2075 it jumps back to 1629, keeping y and z.
        if (transform.position.x > 2075)
        {
            transform.position = new Vector3(1629, transform.position.y, transform.position.z);
        }
        transform.Translate(Vector3.right * Time.deltaTime * 25);
	}
}
