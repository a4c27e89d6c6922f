using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Drives the scene as the start builds it, with the start's own commands.</summary>
static class Play
{
	/// <summary>A first start of the game: nothing saved, a fresh scene.</summary>
	public static void New()
	{
		PlayerPrefs.DeleteAll();
		Scene.Build();
		Do("run 0.02");
	}

	public static string Do(params string[] lines)
	{
		StringWriter output = new StringWriter();
		foreach (string line in lines)
		{
			Commands.Run(line, output);
		}
		return output.ToString();
	}

	/// <summary>Picks a launch point (by default Punto1), flies from it, calibrates and leans forward.</summary>
	public static void Fly(string[] pick = null, string lean = "-0.6")
	{
		Do((pick ?? new[] { "click Menu Derecha" }).Concat(new[] { "click Menu Volar", "click Player SetActive true",
			"click Player Iniciar", "tilt 0 -0.5", "click Player UpdateAcce", "tilt 0 " + lean }).ToArray());
	}

	/// <summary>Lets game time run, frame by frame, until the condition holds or the time is up.</summary>
	public static bool Until(Func<bool> condition, float seconds)
	{
		for (float t = 0; t < seconds && !condition(); t += Scene.FrameTime)
		{
			Do("run 0.02");
		}
		return condition();
	}

	public static T Get<T>(string name) where T : Component => Scene.Find(name).GetComponent<T>();

	public static string Label(string name) => Get<Text>(name).text;

	public static bool Shown(string name) => Scene.Find(name).activeSelf;

	public static int Saved(string key) => PlayerPrefs.GetInt(key);

	public static AdService Ads => Get<AdService>("Ads");
}
