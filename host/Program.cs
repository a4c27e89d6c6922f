using System;
using UnityEngine;

/// <summary>The start: builds the scene, then reads one command a line until the input ends or the game quits.</summary>
public static class Program
{
	public static void Main()
	{
		Scene.Build();
		Engine.Step(Scene.FrameTime);
		Console.WriteLine("Scene built. Commands: tilt X Z | swipe D1 [D2] | fire | click OBJECT METHOD [ARG] | set OBJECT VALUE | run SECONDS | show [OBJECT]");
		string line;
		while ((line = Console.ReadLine()) != null && Commands.Run(line, Console.Out))
		{
		}
	}
}
