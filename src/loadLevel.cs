/*
 * Loads scene level on click, but only when the saved flag under "unlocked" plus level minus one
 * is 1, or when level1 forces it unlocked.
 */
using UnityEngine;
using System.Collections;

public class loadLevel : MonoBehaviour {
	
	public int level = 1;
	public float playSpeed = 2f;
	public float wait = .5f;
	public int levelUnlocked;
	public int levelMinus;
	public bool level1;
	
	void Start () {
		levelMinus = level - 1;
		levelUnlocked = PlayerPrefs.GetInt("unlocked" + levelMinus);
		if(level1 == true) levelUnlocked = 1;
		}
		
		
	IEnumerator OnMouseDown () {
		if (levelUnlocked == 1){
		animation.Play("bounce");
		animation["bounce"].speed = playSpeed;
		yield return new WaitForSeconds (wait);
		Application.LoadLevel(level);
		}
	}
}
