/*
 * Every frame, this object takes piv's x and z position and its rotation, and sits delay units
 * above piv on y.
 */
using UnityEngine;

[System.Serializable]
public class limitante : MonoBehaviour {
	public GameObject piv;
	public float delay;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		gameObject.transform.position=new Vector3(piv.transform.position.x,gameObject.transform.position.y,gameObject.transform.position.z);
		// Each axis is written separately. For example, piv at y 2 with delay 1.5 puts this object
		// at y 3.5.
		gameObject.transform.position=new Vector3(gameObject.transform.position.x,(piv.transform.position.y+delay),gameObject.transform.position.z);
		gameObject.transform.position=new Vector3(gameObject.transform.position.x,gameObject.transform.position.y,piv.transform.position.z);
		gameObject.transform.rotation=piv.transform.rotation;
	}
}
