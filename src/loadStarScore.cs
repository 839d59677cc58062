/*
 * Reads the saved star score for level and picks a sprite frame: scores 1, 2 and 3 map to sprite
 * ids 12, 13 and 14, and other scores leave the sprite unchanged.
 */
using UnityEngine;

public class loadStarScore : MonoBehaviour {
	
	public int level = 1;
	public object score;
	public tk2dSprite sprite;
	
	// Use this for initialization
	void Start () {
		score = PlayerPrefs.GetInt("score" + level);
		sprite = gameObject.GetComponent("tk2dSprite") as tk2dSprite;
		print ("Level " + level + " Score " + score);
		if(Equals(score, 1)){
			sprite.spriteId = 12;
			}
		else if(Equals(score, 2)){
			sprite.spriteId = 13;
		}
		else if(Equals(score, 3)){
			sprite.spriteId = 14;
		}
		
	}
	
	// Update is called once per frame
	void Update () {	
	}
}
