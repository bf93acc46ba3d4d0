using UnityEngine;

public class testeeee : MonoBehaviour {

    public float minimum = 10;
    public float maximum = 20;
    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // The lerp starts from minimum every frame, so x does not build up over time. At 60fps x
        // is about 10.83.
        transform.position = new Vector3(Mathf.Lerp(minimum, maximum, Time.deltaTime * 5), 0, 0);
        print(transform.position.x);
        
	}
}
