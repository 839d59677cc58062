using UnityEngine;

public class snapGrid : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		var cube = transform.position;
		// Rounding every frame undoes any movement of less than half a unit per frame.
		transform.position = new Vector3(Mathf.Round(cube.x),Mathf.Round(cube.y),Mathf.Round(cube.z));
	}
}
