using UnityEngine;

/// <summary>
/// Takes the tilt the phone is held at as neutral, so steering reads the tilt away from it.
/// </summary>
public static class AccelerometerCalibrator
{
	static Vector3 rest;

	public static void Calliberate()
	{
		rest = Input.acceleration;
	}

	public static Vector3 CalliberatedInput
	{
		get { return Input.acceleration - rest; }
	}
}
