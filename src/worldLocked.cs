/*
 * World button that responds only when levelUnlocked is 1. That value is read from the saved flag
 * for levelMinus, unless overRide keeps the value set in the Inspector.
 */
using UnityEngine;
using System.Collections;

public class worldLocked : MonoBehaviour {
	
	public int level = 3;
	public float distance = 0.05f;
	public float playSpeed = 2f;
	public float wait = .5f;
	public int levelUnlocked;
	public int levelMinus = 26;
	public bool overRide;
	
	void Start () {
		if(overRide == false){
		levelUnlocked = PlayerPrefs.GetInt("unlocked" + levelMinus);
		}
		}
		
		
	IEnumerator OnMouseDown () {
		
		if (levelUnlocked == 1){
		
		// Pushes the button back along z for 0.1 seconds, then restores it before loading level.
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
	}
}
