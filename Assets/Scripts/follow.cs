using UnityEngine;

[System.Serializable]
public class follow : MonoBehaviour {
public GameObject piv;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void LateUpdate () {
		// Copies position only; rotation stays as it is.
		gameObject.transform.position=piv.transform.position;
	}
}
