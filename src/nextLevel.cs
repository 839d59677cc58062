/*
 * Shows otherObject only when the current scene's unlocked flag is 1. It polls PlayerPrefs every
 * frame, so the object appears as soon as the flag is set. A click bounces, then loads the next
 * scene index.
 */
using UnityEngine;
using System.Collections;

public class nextLevel : MonoBehaviour {
	
	public GameObject otherScript;
	public int unlocked;
	public GameObject otherObject;

	// Use this for initialization
	void Start () {
		
		unlocked = PlayerPrefs.GetInt("unlocked" + Application.loadedLevel);
		
		if(unlocked == 0){
			otherObject.renderer.enabled = false;	
		}
		
	}

	IEnumerator OnMouseDown () {
		animation.Play("bounce");
		animation["bounce"].speed = 2;
		yield return new WaitForSeconds (.5f);
		Application.LoadLevel(Application.loadedLevel + 1);
	}
	
	void Update () {
		unlocked = PlayerPrefs.GetInt("unlocked" + Application.loadedLevel);
		if(unlocked == 1){			
			otherObject.renderer.enabled = true;
		}
	}
}
