using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

/// <summary>The start: builds the scene, then reads one command a line until the input ends or the game quits.</summary>
public static class Program
{
	/// <summary>The saved values between two starts, one a line: key, int or float, value. Without it a start is the first.</summary>
	const string SaveFile = "saved.txt";

	public static void Main()
	{
		Load();
		Scene.Build();
		Engine.Step(Scene.FrameTime);
		Console.WriteLine("Scene built. Commands: tilt X Z | swipe D1 [D2] | fire | click OBJECT METHOD [ARG] | set OBJECT VALUE | run SECONDS | show [OBJECT]");
		string line;
		while ((line = Console.ReadLine()) != null && Commands.Run(line, Console.Out))
		{
		}
		File.WriteAllLines(SaveFile, PlayerPrefs.All.Select(p => p.Key + " " + (p.Value is int ? "int " : "float ") + Convert.ToString(p.Value, CultureInfo.InvariantCulture)));
	}

	static void Load()
	{
		if (!File.Exists(SaveFile))
		{
			return;
		}
		foreach (string[] w in File.ReadLines(SaveFile).Select(l => l.Split(' ')))
		{
			if (w[1] == "int")
			{
				PlayerPrefs.SetInt(w[0], int.Parse(w[2], CultureInfo.InvariantCulture));
			}
			else
			{
				PlayerPrefs.SetFloat(w[0], float.Parse(w[2], CultureInfo.InvariantCulture));
			}
		}
	}
}
