using UnityEngine;
using System.Collections;

public class storyEndNext : MonoBehaviour {
	

	
	// Use this for initialization
	public int level = 7;
	public int wait = 6;
	void Start () {
		StartCoroutine(next());
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	/// <summary>
	/// wait is an int, so the delay is in whole seconds before scene level loads.
	/// </summary>
	public IEnumerator next(){
		yield return new WaitForSeconds(wait);
		Application.LoadLevel(level);
	}

}
