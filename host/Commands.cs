using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>The typed commands that stand in for the player's tilts, touches and buttons.</summary>
public static class Commands
{
	/// <summary>Carries out one command line; false once the game has quit.</summary>
	public static bool Run(string line, TextWriter output)
	{
		string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		try
		{
			switch (w.Length == 0 ? "" : w[0])
			{
				case "":
					break;
				case "tilt":
					Input.acceleration = new Vector3(Number(w[1]), 0f, Number(w[2]));
					break;
				case "swipe":
					Swipe(w.Skip(1).ToArray());
					break;
				case "fire":
					Input.queuedFire1++;
					break;
				case "click":
					Click(w[1], w[2], w.Skip(3).ToArray(), output);
					break;
				case "set":
					Set(w[1], Number(w[2]), output);
					break;
				case "run":
					for (int i = (int)Math.Round(Number(w[1]) / Scene.FrameTime); i > 0 && !Application.quitting; i--)
					{
						Engine.Step(Scene.FrameTime);
					}
					break;
				case "show" when w.Length > 1:
					ShowObject(Scene.Find(w[1]), output);
					break;
				case "show":
					Show(output);
					break;
				default:
					output.WriteLine("unknown command: " + w[0]);
					break;
			}
		}
		catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException || e is KeyNotFoundException)
		{
			output.WriteLine("cannot do '" + line + "': " + e.Message);
		}
		return !Application.quitting;
	}

	static float Number(string text) => float.Parse(text, CultureInfo.InvariantCulture);

	/// <summary>One finger or two: a frame where they touch down, then one where they lift after moving that way.
	/// A second finger given as "cancel" is cancelled instead.</summary>
	static void Swipe(string[] directions)
	{
		Touch[] down = directions.Select(d => new Touch { phase = TouchPhase.Began }).ToArray();
		Touch[] up = directions.Select(d => d == "cancel" ? new Touch { phase = TouchPhase.Canceled } : new Touch { phase = TouchPhase.Ended, deltaPosition = Direction(d) }).ToArray();
		if (down.Length == 0 || down.Length > 2)
		{
			throw new IndexOutOfRangeException("one or two fingers");
		}
		Input.queuedTouches.Enqueue(down);
		Input.queuedTouches.Enqueue(up);
	}

	static Vector2 Direction(string d) => d switch
	{
		"up" => new Vector2(0, 100),
		"down" => new Vector2(0, -100),
		"left" => new Vector2(-100, 0),
		"right" => new Vector2(100, 0),
		_ => throw new FormatException("no direction " + d)
	};

	/// <summary>A button's OnClick: the method on each of the object's components that has it, else on the object itself.</summary>
	static void Click(string objectName, string method, string[] args, TextWriter output)
	{
		GameObject target = Scene.Find(objectName);
		bool found = false;
		foreach (Component c in target.components.ToList())
		{
			found |= Engine.Invoke(c, method, args);
		}
		if (!found && !Engine.Invoke(target, method, args))
		{
			output.WriteLine("no method " + method + " on " + objectName);
		}
	}

	static void Set(string objectName, float value, TextWriter output)
	{
		GameObject target = Scene.Find(objectName);
		if (target.GetComponent<Slider>() is Slider slider)
		{
			slider.value = value;
		}
		else if (target.GetComponent<Scrollbar>() is Scrollbar bar)
		{
			bar.value = value;
		}
		else
		{
			output.WriteLine(objectName + " is no slider or scrollbar");
		}
	}

	/// <summary>Every label that has text, the saved values and where the player is.</summary>
	static void Show(TextWriter output)
	{
		foreach (GameObject o in Engine.objects)
		{
			if (o.GetComponent<Text>() is Text label && label.text.Length > 0)
			{
				output.WriteLine(o.name + ": " + label.text);
			}
		}
		foreach (var pref in PlayerPrefs.All.OrderBy(p => p.Key, StringComparer.Ordinal))
		{
			output.WriteLine("saved " + pref.Key + " = " + Convert.ToString(pref.Value, CultureInfo.InvariantCulture));
		}
		output.WriteLine("player at " + Scene.Find("Player").transform.position);
		output.WriteLine("screen sleep timeout " + Screen.sleepTimeout + ", ambient light " + RenderSettings.ambientLight + ", fog colour " + RenderSettings.fogColor);
	}

	/// <summary>The object's state, then each public field of each of its components.</summary>
	static void ShowObject(GameObject target, TextWriter output)
	{
		output.WriteLine(target.name + (target.activeSelf ? " shown" : " hidden") + " at " + target.transform.position + " turned " + target.transform.eulerAngles);
		foreach (Component c in target.components)
		{
			foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
			{
				output.WriteLine("  " + c.GetType().Name + "." + f.Name + " = " + Describe(f.GetValue(c)));
			}
		}
	}

	/// <summary>A value as text: an object by its name, an array by its items.</summary>
	static string Describe(object value) => value switch
	{
		null => "none",
		string text => text,
		bool flag => flag ? "true" : "false",
		GameObject o => o.name,
		Component c => c.gameObject.name,
		IFormattable number => number.ToString(null, CultureInfo.InvariantCulture),
		IEnumerable items => "[" + string.Join(", ", items.Cast<object>().Select(Describe)) + "]",
		_ => value.ToString()
	};
}
