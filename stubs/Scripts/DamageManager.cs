// Stand-in for the damage script: the jet's hit points.
using UnityEngine;

public class DamageManager : MonoBehaviour
{
	public float HP = 100;
}
