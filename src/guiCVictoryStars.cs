/*
 * Slides this object to the world origin once the level config reports the level complete, then
 * starts the victory star bounce. While levelComplete holds, Update starts a delay coroutine every
 * frame. After delay seconds, increment becomes 1. From then on, if canPlay is set, each frame
 * restarts the move and calls victoryAnimate, which plays only once. otherScript2 must hold the
 * level object, set by Main or in the Inspector, before Start runs.
 */
using UnityEngine;
using System.Collections;

public class guiCVictoryStars : MonoBehaviour {
	
	public GameObject otherScript2;
	public levelConfig otherScript3;
	public float speed = .8f;
	public float delay = .4f;
	private int increment;
	public GameObject otherPlay;
	public victoryStars otherPlayScript;
	public bool canPlay;
	
	public void Main () {
		otherScript2 = GameObject.Find("level");
	}
	
	// Use this for initialization
	void Start () {
		otherPlayScript = otherPlay.GetComponent(typeof(victoryStars)) as victoryStars;
		otherScript3 = otherScript2.GetComponent(typeof(levelConfig)) as levelConfig;	
	}
	IEnumerator increase(){
		yield return new WaitForSeconds (delay);
		increment = 1;
	}
	
	// Update is called once per frame
	void Update () {
		if(otherScript3.levelComplete == true){
			StartCoroutine(increase());
			if(increment == 1 && canPlay == true){
				move();
				// With the defaults, the delay passed to victoryAnimate is (0.8 + 0.4) * 0.2 =
				// 0.24 seconds.
				StartCoroutine(otherPlayScript.victoryAnimate((speed + delay) * .2f));
			}
		}	
	}
	
	public IEnumerator MoveObject(Vector3 startPos, Vector3 endPos, float moveTime){
        float i = 0.0f;
        float rate = 1.0f / moveTime;
        while (i < 1.0f){
            i += Time.deltaTime * rate;
            transform.position = Vector3.Lerp(startPos, endPos, Mathf.SmoothStep(0.0f, 1.0f, i));               
            yield return null;
        }
    }
	
	public void move(){
    	StartCoroutine(MoveObject(transform.position, Vector3.zero, speed));
    }
}
