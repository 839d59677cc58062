/*
 * On click, plays the bounce at playSpeed, waits half a second, then reloads the current scene.
 */
using UnityEngine;
using System.Collections;

public class reloadCurrentLevel : MonoBehaviour {
	
	public float playSpeed = 1f;

	// Use this for initialization
	void Start () {
	
	}
		
	IEnumerator OnMouseDown () {
		animation.Play("bounce");
		animation["bounce"].speed = playSpeed;
		yield return new WaitForSeconds (.5f);
		Application.LoadLevel(Application.loadedLevel);
	}
}
