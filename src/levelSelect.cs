/*
 * Plays a bounce on click, waits, then loads scene 2, 3 or 4 depending on which range holds the
 * current scene index; any other index loads nothing.
 */
using UnityEngine;
using System.Collections;

public class levelSelect : MonoBehaviour {
	
	public float playSpeed = 2f;
	public float wait = .5f;
	public int level;
	public int thisLevel;
	
	void Start () {
		thisLevel = Application.loadedLevel;
	}
			
	IEnumerator OnMouseDown () {
		animation.Play("bounce");
		animation["bounce"].speed = playSpeed;
		yield return new WaitForSeconds(wait);
		
		if(thisLevel >= 6 && thisLevel <= 26){
			Application.LoadLevel(2);
		}
		if(thisLevel >= 28 && thisLevel <= 48){
			Application.LoadLevel(3);
		}
		if(thisLevel >= 50 && thisLevel <= 70){
			Application.LoadLevel(4);
		}
	}
}
