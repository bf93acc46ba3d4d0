using UnityEngine;

public class tttt : MonoBehaviour {
    public WeaponLauncher wp;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Shoot is called every frame while Space is held.
        if (Input.GetKey(KeyCode.Space))
        {

            wp.Shoot();
        }
	}
}
