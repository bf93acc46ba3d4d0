// Stand-in for Unity's UI (UnityEngine.UI) and events (UnityEngine.Events): texts, images,
// buttons and sliders that keep their state; the host clicks, holds and slides them.
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.Events
{
	public delegate void UnityAction();

	public delegate void UnityAction<T0>(T0 arg0);

	public class UnityEvent
	{
		List<UnityAction> calls = new List<UnityAction>();

		public void AddListener(UnityAction call)
		{
			calls.Add(call);
		}

		public void Invoke()
		{
			foreach (UnityAction call in calls.ToArray())
			{
				EngineHost.Guard(() => call());
			}
		}
	}

	public class UnityEvent<T0>
	{
		List<UnityAction<T0>> calls = new List<UnityAction<T0>>();

		public void AddListener(UnityAction<T0> call)
		{
			calls.Add(call);
		}

		public void Invoke(T0 arg0)
		{
			foreach (UnityAction<T0> call in calls.ToArray())
			{
				EngineHost.Guard(() => call(arg0));
			}
		}
	}
}

namespace UnityEngine.UI
{
	public class Graphic : Behaviour
	{
	}

	public class Text : Graphic
	{
		public string text = "";
	}

	public class Image : Graphic
	{
		/// <summary>
		/// A plain field, so a value outside 0 to 1 is kept as given, unlike Unity's
		/// Image.fillAmount, which clamps it to that range.
		/// </summary>
		public float fillAmount = 1;
		public int fillOrigin;
	}

	public class Button : Behaviour
	{
		public UnityEvent onClick = new UnityEvent();
		// Not Unity's: the pointer-down and pointer-up handlers of a hold button.
		public UnityEvent onPointerDown = new UnityEvent();
		public UnityEvent onPointerUp = new UnityEvent();
	}

	public class Slider : Behaviour
	{
		public float minValue;
		public float maxValue = 1;
		public UnityEvent<float> onValueChanged = new UnityEvent<float>();
		float current;

		public float value
		{
			get { return current; }
			set
			{
				float v = Mathf.Clamp(value, minValue, maxValue);
				if (v != current)
				{
					current = v;
					onValueChanged.Invoke(v);
				}
			}
		}

		/// <summary>
		/// Read-only in this stub, while Unity's Slider also lets normalizedValue be set.
		/// </summary>
		public float normalizedValue
		{
			get { return maxValue == minValue ? 0 : (current - minValue) / (maxValue - minValue); }
		}
	}
}
