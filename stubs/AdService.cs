// Stand-in for the game's ad service, which is not in the code and is not rebuilt: it receives the
// three messages that the scripts send it and prints each. No ad is shown and nothing is paid.
using System;
using System.Collections.Generic;
using UnityEngine;

public class AdService : MonoBehaviour
{
	public readonly List<string> received = new List<string>();

	void CallInterstitial() => Receive("CallInterstitial");

	void CallAD() => Receive("CallAD");

	void Activar() => Receive("Activar");

	void Receive(string message)
	{
		received.Add(message);
		Console.WriteLine("ad service: " + message);
	}
}
