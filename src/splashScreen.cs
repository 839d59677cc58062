/*
 * Start runs as a coroutine: it waits delay seconds, then loads scene level.
 */
using UnityEngine;
using System.Collections;

public class splashScreen : MonoBehaviour {
	
	public float delay = 1.5f;
	public int level = 1;
	
	IEnumerator Start () {
		yield return new WaitForSeconds (delay);
		Application.LoadLevel(level);
	}
	
	void Update () {
		
	}
}
