using UnityEngine;

[System.Serializable]
public class followRotP : MonoBehaviour {
	public GameObject target;
	public GameObject piv;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void LateUpdate () {
		// At 60 fps the factor is about 0.17; frames of 0.1 s or longer reach 1 and snap to the
		// target.
		gameObject.transform.rotation=Quaternion.Lerp(gameObject.transform.rotation,target.transform.rotation,Time.deltaTime*10);
		gameObject.transform.position=piv.transform.position;
	}
}
