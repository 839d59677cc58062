using UnityEngine;

public class destroyObject : MonoBehaviour {


	public float liveTime = 0.7f;
	// Use this for initialization
	void Start () {
		// Removes the object liveTime seconds after Start; a value of 0 removes it at the end of
		// the frame.
		Destroy(gameObject, liveTime);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
