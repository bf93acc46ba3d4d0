// Stand-in for the Unity engine's input: keys, axes, the accelerometer and one finger, all set by
// the host and seen by the scripts from the next frame on.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum KeyCode
	{
		None, Backspace, Tab, Return, Escape, Space,
		Alpha0, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
		A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
		UpArrow, DownArrow, RightArrow, LeftArrow
	}

	public enum TouchPhase
	{
		Began,
		Moved,
		Stationary,
		Ended,
		Canceled
	}

	public struct Touch
	{
		public int fingerId;
		public Vector2 position;
		public Vector2 deltaPosition;
		public TouchPhase phase;
	}

	public static class Input
	{
		public static Vector3 acceleration;
		static HashSet<KeyCode> held = new HashSet<KeyCode>();
		static HashSet<KeyCode> taps = new HashSet<KeyCode>();
		static HashSet<KeyCode> now = new HashSet<KeyCode>();
		static HashSet<KeyCode> before = new HashSet<KeyCode>();
		static Dictionary<string, float> axes = new Dictionary<string, float>();
		static Touch finger;
		static bool down, began, moved, lifted, canceled;
		static Touch[] current = new Touch[0];

		public static void SetKey(KeyCode key, bool pressed)
		{
			if (pressed)
			{
				held.Add(key);
			}
			else
			{
				held.Remove(key);
			}
		}

		// Down for one frame, up on the next.
		public static void TapKey(KeyCode key)
		{
			taps.Add(key);
		}

		public static void SetAxis(string axisName, float value)
		{
			axes[axisName] = value;
		}

		public static void SetTouch(Vector2 position)
		{
			if (!down)
			{
				down = true;
				began = true;
				finger.position = position;
			}
			moved = true;
			finger.deltaPosition += position - finger.position;
			finger.position = position;
		}

		// The finger goes up, or the system cancels its touch.
		public static void ReleaseTouch(bool cancel = false)
		{
			lifted = down;
			canceled = cancel;
		}

		internal static void Clear()
		{
			held.Clear();
			taps.Clear();
			now.Clear();
			before.Clear();
			axes.Clear();
			acceleration = Vector3.zero;
			down = began = moved = lifted = canceled = false;
			current = new Touch[0];
		}

		internal static void NewFrame()
		{
			before = now;
			now = new HashSet<KeyCode>(held);
			foreach (KeyCode key in taps)
			{
				if (before.Contains(key))
				{
					now.Remove(key);
				}
				else
				{
					now.Add(key);
				}
			}
			taps.RemoveWhere(k => !now.Contains(k));
			if (!down)
			{
				current = new Touch[0];
				return;
			}
			finger.phase = began ? TouchPhase.Began : lifted ? (canceled ? TouchPhase.Canceled : TouchPhase.Ended) : moved ? TouchPhase.Moved : TouchPhase.Stationary;
			if (!began && lifted)
			{
				down = lifted = false;
			}
			began = moved = false;
			current = new[] { finger };
			finger.deltaPosition = Vector2.zero;
		}

		public static bool GetKey(KeyCode key)
		{
			return now.Contains(key);
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return now.Contains(key) && !before.Contains(key);
		}

		public static bool GetKeyUp(KeyCode key)
		{
			return before.Contains(key) && !now.Contains(key);
		}

		public static bool GetKey(string name)
		{
			return GetKey(Key(name));
		}

		public static bool GetKeyUp(string name)
		{
			return GetKeyUp(Key(name));
		}

		static KeyCode Key(string name)
		{
			// Names are matched to KeyCode member names, ignoring case, so a Unity key name such
			// as "up" throws here, though Unity reads it as the up arrow.
			return (KeyCode)Enum.Parse(typeof(KeyCode), name, true);
		}

		public static float GetAxis(string axisName)
		{
			float value;
			// An axis that was never set reads 0 here, unlike Unity, which throws an
			// ArgumentException for an axis not set up in the input manager.
			return axes.TryGetValue(axisName, out value) ? value : 0;
		}

		public static bool GetButton(string buttonName)
		{
			return buttonName == "Fire1" && current.Length > 0 && current[0].phase < TouchPhase.Ended;
		}

		public static Touch[] touches
		{
			get { return current; }
		}

		public static int touchCount
		{
			get { return current.Length; }
		}

		public static Touch GetTouch(int index)
		{
			return current[index];
		}
	}
}
