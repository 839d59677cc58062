using UnityEngine;
using System.Collections;

public class back : MonoBehaviour {
	
	public int level = 1;

	// Use this for initialization
	void Start () {
		
	}
	
	// restart level
	public IEnumerator OnMouseDown ()
	{
		// Plays bounce at double speed, then loads scene index level after 0.5 seconds.
		animation.Play("bounce");
		animation["bounce"].speed = 2;
		yield return new WaitForSeconds (0.5f);
		Application.LoadLevel(level);

	}
	
	
	// Update is called once per frame
	void Update () {
	
	}
}
