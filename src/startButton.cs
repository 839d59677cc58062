using UnityEngine;
using System.Collections;

public class startButton : MonoBehaviour {
	
	public int level = 1;

	// Use this for initialization
	void Start () {
	
	}
		
	/// <summary>
	/// Bounce plays for half a second before scene level loads.
	/// </summary>
	IEnumerator OnMouseDown () {
		animation.Play("bounce");
		animation["bounce"].speed = 2;
		yield return new WaitForSeconds (.5f);
		Application.LoadLevel (level);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
