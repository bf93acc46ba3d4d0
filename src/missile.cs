/*
 * Projectile that explodes on impact, or by itself after three seconds. Start caches every object
 * tagged cub. Hitting a cub destroys that cub. Hitting anything not tagged arms also destroys,
 * after 0.45s, each cached cub within 20 units of the contact point. Each explosion effect is
 * removed one second after it spawns.
 */
using UnityEngine;

public class missile : MonoBehaviour
{

    public GameObject maxExplosion;
	public GameObject[] cubes;

	void Start ()
	{
		
		cubes=GameObject.FindGameObjectsWithTag("cub");
		
		// Both are timed for 3s. A collision that destroys the missile earlier stops the pending
		// FinalExplosion from running.
		Invoke ("FinalExplosion",3);
        Destroy(gameObject, 3);

	}
	
	void Update ()
	{
		
	}
	
	void OnCollisionEnter (Collision col)
	{
		print ("collision");
		
		// A hit on an arms-tagged object does nothing.
		if (col.gameObject.tag == "cub")
        {

			ContactPoint contact = col.contacts [0];
 			GameObject explosion = (GameObject)Instantiate (maxExplosion, contact.point, transform.rotation);
			
			Destroy (col.gameObject);
			Destroy (gameObject);
			
			Destroy (explosion, 1);
			
		} else if (col.gameObject.tag != "arms") {
			ContactPoint contact = col.contacts [0];
			
			GameObject explosion = (GameObject)Instantiate (maxExplosion, contact.point, transform.rotation);
			for (int i=0; i<cubes.Length; i++) {

				// This skips cached cubes destroyed since Start.
				if (cubes[i] != null)
                {
					if (Vector3.Distance (cubes[i].transform.position,contact.point) < 20)
                    {
					 	
                        Destroy (cubes[i], 0.45f);
						
					}
				}
			}
			
			Destroy (explosion, 1.0f);
			
			Destroy (gameObject);
		}
	}

    void FinalExplosion()
    {

        GameObject explosion =
              (GameObject)Instantiate(maxExplosion, transform.position, transform.rotation);
        Destroy(explosion, 1);

    }

}
