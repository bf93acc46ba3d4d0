/*
 * Drives the game from text: Begin registers the scenes, resets the run and steps once to build
 * the named scene, and Command turns each input line into one engine action, such as stepping
 * time, firing a shown button's events, setting input or screen state, or logging what Show
 * reports. Any failure inside a command is caught and logged as one line.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The host's part: starts the game at a scene and plays one line of the player's input at a time.
/// </summary>
public static class Host
{
	/// <summary>
	/// The first Step only loads and wakes the scene, because Step returns right after Load; Start
	/// and Update wait for the next step.
	/// </summary>
	public static void Begin(string scene)
	{
		Scenes.Register();
		EngineHost.Start(scene);
		EngineHost.Step();
	}

	static float Number(string text)
	{
		// Invariant culture, so "0.5" parses alike on every machine.
		return float.Parse(text, CultureInfo.InvariantCulture);
	}

	static string Format(float value)
	{
		// At most two decimals, trailing zeros dropped: 2.5f gives "2.5" and 3f gives "3".
		return value.ToString("0.##", CultureInfo.InvariantCulture);
	}

	static string Format(Vector3 v)
	{
		return "(" + Format(v.x) + ", " + Format(v.y) + ", " + Format(v.z) + ")";
	}

	// NAME, or NAME/CHILD for a child of the named object.
	public static GameObject Find(string name)
	{
		string[] path = name.Split('/');
		// Active objects sort first, so a hidden duplicate doesn't shadow a shown one; a miss at
		// any segment yields null.
		GameObject found = EngineHost.Objects.Where(go => go.name == path[0]).OrderBy(go => go.activeInHierarchy ? 0 : 1).FirstOrDefault();
		foreach (string child in path.Skip(1))
		{
			Transform t = found == null ? null : found.transform.FindChild(child);
			found = t == null ? null : t.gameObject;
		}
		return found;
	}

	static Button Shown(string name)
	{
		// A missing, inactive or disabled button is logged and gives null, so the caller does
		// nothing.
		GameObject go = EngineHost.Objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy && o.GetComponent<Button>() != null);
		if (go == null)
		{
			EngineHost.Log("no button " + name + " is shown");
			return null;
		}
		Button button = go.GetComponent<Button>();
		if (!button.enabled)
		{
			EngineHost.Log("button " + name + " is not enabled");
			return null;
		}
		return button;
	}

	static KeyCode Key(string name)
	{
		// Case-insensitive: "space" gives KeyCode.Space.
		return (KeyCode)Enum.Parse(typeof(KeyCode), name, true);
	}

	public static void Command(string line)
	{
		// Blank and # lines are skipped; rest rejoins the arguments with single spaces, so names
		// like "Main Camera" survive.
		string[] words = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0 || words[0].StartsWith("#"))
		{
			return;
		}
		string rest = string.Join(" ", words.Skip(1));
		try
		{
			switch (words[0])
			{
				case "wait":
					// Run steps round(seconds × 60) frames: "wait 0.5" steps 30.
					EngineHost.Run(Number(rest));
					break;
				case "tap":
				case "press":
				case "release":
					Button button = Shown(rest);
					if (button != null)
					{
						(words[0] == "tap" ? button.onClick : words[0] == "press" ? button.onPointerDown : button.onPointerUp).Invoke();
					}
					break;
				case "key":
					Input.TapKey(Key(rest));
					break;
				case "hold":
				case "free":
					Input.SetKey(Key(rest), words[0] == "hold");
					break;
				case "axis":
					// A missing word throws IndexOutOfRangeException, which the catch below logs.
					Input.SetAxis(words[1], Number(words[2]));
					break;
				case "tilt":
					Input.acceleration = new Vector3(Number(words[1]), Number(words[2]), Number(words[3]));
					break;
				case "platform":
					Application.platform = (RuntimePlatform)Enum.Parse(typeof(RuntimePlatform), rest, true);
					break;
				case "touch":
					Input.SetTouch(new Vector2(Number(words[1]), Number(words[2])));
					break;
				case "lift":
				case "cancel":
					Input.ReleaseTouch(words[0] == "cancel");
					break;
				case "slide":
					// The name is every word between the command and the last: "slide Volume Bar
					// 0.5" sets the slider of "Volume Bar" to 0.5.
					Find(string.Join(" ", words.Skip(1).Take(words.Length - 2))).GetComponent<Slider>().value = Number(words[words.Length - 1]);
					break;
				case "screen":
					Screen.width = int.Parse(words[1]);
					Screen.height = int.Parse(words[2]);
					break;
				case "show":
					EngineHost.Log(words.Length == 1 ? string.Join(", ", EngineHost.Objects.Where(go => go.activeInHierarchy).Select(go => go.name)) : Show(Find(rest)));
					break;
				case "prefs":
					EngineHost.Log(string.Join(", ", PlayerPrefs.All.Select(p => p.Key + "=" + Convert.ToString(p.Value, CultureInfo.InvariantCulture))));
					break;
				default:
					EngineHost.Log("unknown command: " + line);
					break;
			}
		}
		catch (Exception e)
		{
			EngineHost.Log("cannot " + line + ": " + e.Message);
		}
	}

	public static string Show(GameObject go)
	{
		if (go == null)
		{
			return "no such object";
		}
		List<string> parts = new List<string>();
		parts.Add(go.name + ": " + (go.activeInHierarchy ? "active" : "inactive") + " at " + Format(go.transform.position) + " turned " + Format(go.transform.eulerAngles) + " scaled " + Format(go.transform.localScale));
		foreach (Component c in go.GetComponents<Component>())
		{
			string state = null;
			if (c is Text)
			{
				state = "\"" + ((Text)c).text.Replace("\n", "\\n") + "\"";
			}
			else if (c is Image)
			{
				state = "fill " + Format(((Image)c).fillAmount) + " origin " + ((Image)c).fillOrigin;
			}
			else if (c is Slider)
			{
				state = Format(((Slider)c).value);
			}
			else if (c is Animator)
			{
				state = string.Join(" ", ((Animator)c).bools.Select(b => b.Key + "=" + b.Value));
			}
			else if (c is AudioSource)
			{
				state = "volume " + Format(((AudioSource)c).volume) + (((AudioSource)c).isPlaying ? " playing" : " stopped");
			}
			else if (c is LineRenderer)
			{
				LineRenderer line = (LineRenderer)c;
				state = string.Join(" ", Enumerable.Range(0, line.positionCount).Select(i => Format(line.GetPosition(i))));
			}
			else if (c is Camera)
			{
				Rect r = ((Camera)c).rect;
				state = "rect (" + Format(r.x) + ", " + Format(r.y) + ", " + Format(r.width) + ", " + Format(r.height) + ")";
			}
			else if (c is Rigidbody)
			{
				Rigidbody body = (Rigidbody)c;
				state = "drag " + Format(body.drag) + " velocity " + Format(body.velocity) + (body.isKinematic ? " kinematic" : "");
			}
			// Transforms are in the header already; other components that are not Behaviours show
			// only with a state, while Behaviours always show, marked "(disabled)" when off.
			if (c is Transform || (state == null && !(c is Behaviour)))
			{
				continue;
			}
			Behaviour behaviour = c as Behaviour;
			parts.Add(c.GetType().Name + (behaviour != null && !behaviour.enabled ? " (disabled)" : "") + (state == null ? "" : " " + state));
		}
		return string.Join("; ", parts);
	}
}
