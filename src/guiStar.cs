using UnityEngine;

public class guiStar : MonoBehaviour {
	
	public GameObject parent;
	
	public void Main () {
		parent = GameObject.Find("guiStarDepot");
	}
		
	// Use this for initialization
	void Start () {
		// Parents this star under guiStarDepot so it moves with the depot.
		gameObject.transform.parent = parent.transform;
	}
	
	// Update is called once per frame
	void Update () {
	}
}
