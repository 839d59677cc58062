using UnityEngine;

public class rotateStar : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Turns 200 degrees per second about the local y axis, whatever the frame rate.
		transform.Rotate(Vector3.up * Time.deltaTime * 200);
	}
}
