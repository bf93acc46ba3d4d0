using UnityEngine;
using System.Reflection;

/// <summary>
/// Hands each touch to the scripts of this object: Begin, Moved, Stationary, Ended or Cancelled
/// followed by number, with the finger id and position.
/// </summary>
public class TouchDispatcher : MonoBehaviour
{
	public int number = 2;

	void Update()
	{
		foreach (Touch touch in Input.touches)
		{
			string handler = (touch.phase == TouchPhase.Began ? "Begin" : touch.phase == TouchPhase.Canceled ? "Cancelled" : touch.phase.ToString()) + number;
			foreach (MonoBehaviour script in GetComponents<MonoBehaviour>())
			{
				MethodInfo method = script.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (method != null)
				{
					method.Invoke(script, new object[] { touch.fingerId, touch.position });
				}
			}
		}
	}
}
