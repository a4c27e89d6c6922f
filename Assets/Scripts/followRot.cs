using UnityEngine;

[System.Serializable]
public class followRot : MonoBehaviour {
	public GameObject target;
	public GameObject piv;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void LateUpdate () {
		// At 60 fps the factor is about 0.008, so rotation catches up slowly.
		gameObject.transform.rotation=Quaternion.Lerp(gameObject.transform.rotation,target.transform.rotation,Time.deltaTime*0.5f);
		gameObject.transform.position=piv.transform.position;
	}
}
