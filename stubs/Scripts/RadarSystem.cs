// Stand-in for the radar script: a behaviour that is switched on and off.
using UnityEngine;

public class RadarSystem : MonoBehaviour
{
}
