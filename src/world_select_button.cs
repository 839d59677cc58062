/*
 * On click, presses the button in by moving it distance along negative z and bounces it. It
 * restores the position after 0.1 seconds, then loads scene level half a second later.
 */
using UnityEngine;
using System.Collections;

public class world_select_button : MonoBehaviour {
	
	public int level = 1;
	public float distance = 0.05f;
	
	// Use this for initialization
	void Start () {
		
	}
	
	IEnumerator OnMouseDown () {
		
		var pos = gameObject.transform.position; pos.z -= distance;
		gameObject.transform.position = pos;
		
		animation.Play("bounce");
		animation["bounce"].speed = 2;
		
		yield return new WaitForSeconds (.1f);
		
		
		var pos2 = gameObject.transform.position; pos2.z += distance;
		gameObject.transform.position = pos2;
		
		yield return new WaitForSeconds (.5f);
		Application.LoadLevel (level);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
