/*
 * Each click alternates between calling move and moveUp on guiCPause, and paused records which one
 * was last called.
 */
using UnityEngine;

public class pause : MonoBehaviour {
	
	public float playSpeed = 2f;
	public GameObject other;
	public guiCPause otherScript;
	public bool paused;
	
	void Start () {
			otherScript = other.GetComponent(typeof(guiCPause)) as guiCPause;
	}
			
	void OnMouseDown () {
	if(paused == false){
		otherScript.move();
		paused = true;
	}
	else if(paused == true){
		otherScript.moveUp();
		paused = false;
	}
}
}
