/*
 * Counts a balloon the first time anything enters its trigger: it adds one to the GLOBOSNUM pref
 * and plays its audio.
 */
using UnityEngine;
using System;

[System.Serializable]
public class Globo : MonoBehaviour {

	public bool puede = true;

	public virtual void Start(){
	}

	public virtual void OnTriggerEnter()
	{
		if (this.puede)
		{
			this.puede = false;
			int globos = PlayerPrefs.GetInt("GLOBOSNUM");
			PlayerPrefs.SetInt("GLOBOSNUM", globos + 1);
			audio.Play();
		}
	}

	public virtual void OnTriggerExit(){
	}

}
