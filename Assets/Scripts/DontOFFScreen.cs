using System;
using UnityEngine;

/// <summary>
/// Keeps the device screen from dimming or locking while this component's scene runs.
/// </summary>
[Serializable]
public class dontOFFScreen : MonoBehaviour
{
	public virtual void Start()
	{
		// -1 is Unity's SleepTimeout.NeverSleep; the setting is global and stays in effect after
		// this object is destroyed.
		Screen.sleepTimeout = -1;
	}

	public virtual void Update()
	{
	}
}
