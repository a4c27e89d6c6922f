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
		// The setting is global and stays in effect after this object is destroyed.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}

	public virtual void Update()
	{
	}
}
