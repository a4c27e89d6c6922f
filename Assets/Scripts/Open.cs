/*
 * Url opens one fixed web address through Application.OpenURL.
 */
using System;
using UnityEngine;

[Serializable]
public class open : MonoBehaviour
{
	public virtual void Url()
	{
		Application.OpenURL("https://www.facebook.com/SampleStudio");
	}
}
