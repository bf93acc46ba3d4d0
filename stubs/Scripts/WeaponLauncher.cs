// Stand-in for the weapon script: launches a copy of its projectile from the launcher, flying forward.
using UnityEngine;

public class WeaponLauncher : MonoBehaviour
{
	public GameObject Missile;
	public float Speed = 200;

	public void Shoot()
	{
		GameObject shot = (GameObject)Instantiate(Missile, transform.position, transform.rotation);
		shot.GetComponent<Rigidbody>().velocity = transform.forward * Speed;
	}
}
