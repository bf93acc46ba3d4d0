using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Plays the game as the start does: builds a scene, then feeds the start's input lines.
/// </summary>
static class Game
{
	public static List<string> Lines = new List<string>();

	// prefs: saved data as "key=value" pairs (a value with a point is a float), set as a saved game would have them.
	public static void Begin(string scene, string prefs = "")
	{
		Lines.Clear();
		EngineHost.Log = Lines.Add;
		gui.calliberatorChk = false;
		Application.platform = RuntimePlatform.LinuxPlayer;
		Screen.width = 1920;
		Screen.height = 1080;
		Scenes.Register();
		EngineHost.Start(scene);
		foreach (string pair in prefs.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
		{
			string[] kv = pair.Split('=');
			if (kv[1].Contains("."))
			{
				PlayerPrefs.SetFloat(kv[0], float.Parse(kv[1], System.Globalization.CultureInfo.InvariantCulture));
			}
			else
			{
				PlayerPrefs.SetInt(kv[0], int.Parse(kv[1]));
			}
		}
		EngineHost.Step();
		EngineHost.Step();
	}

	public static void Do(string commands)
	{
		foreach (string line in commands.Split(';'))
		{
			Host.Command(line);
		}
	}

	public static GameObject Obj(string name)
	{
		return Host.Find(name);
	}

	public static T Get<T>(string name)
	{
		return Obj(name).GetComponent<T>();
	}

	public static string Text(string name)
	{
		return Get<Text>(name).text;
	}

	public static bool Active(string name)
	{
		return Obj(name).activeInHierarchy;
	}

	public static gui Controller()
	{
		return Get<gui>("Controller");
	}

	public static int Count(string line)
	{
		return Lines.Count(l => l == line);
	}

	// A mission after the calibration panel, the AI jets held where they start.
	public static void Mission(string scene, string prefs = "")
	{
		Begin(scene, prefs);
		Do("tap Calibrate");
		foreach (GameObject go in EngineHost.Objects.Where(o => o.GetComponent<PositionFollow>() != null))
		{
			go.GetComponent<PositionFollow>().enabled = false;
		}
	}
}
