/*
 * Every physics step starts a coroutine that waits 0.2 seconds, then activates Tim and deactivates
 * this object.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class radarpoint : MonoBehaviour {
	public Material mat;
	public GameObject Tim;
	
	
	// Use this for initialization
	void Start () {
		
	}

	void FixedUpdate()
	{
		StartCoroutine(wait());
	}
	
	IEnumerator wait()
	{
		yield return new WaitForSeconds(0.2f);
		Tim.SetActive(true);
		gameObject.SetActive(false);
	}
}
