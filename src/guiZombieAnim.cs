/*
 * Keeps this object's animation stopped until the level config reports the level complete without
 * a win, then plays the walk clip at animSpeed every frame.
 */
using UnityEngine;

public class guiZombieAnim : MonoBehaviour {
	
	
	public float animSpeed = .3f;
	public GameObject other;
	public levelConfig otherScript;
	
	public void Main () {
		other = GameObject.Find("level");
	}
	
	// Use this for initialization
	void Start () {
		
        animation.Stop();
		otherScript = other.GetComponent(typeof(levelConfig)) as levelConfig;

	}
	
	// Update is called once per frame
	void Update () {
		if(otherScript.levelComplete == true){
			if(otherScript.win == false){
        		animation.Play("walk");
				animation["walk"].speed = animSpeed;
			}
		}
	}
}
