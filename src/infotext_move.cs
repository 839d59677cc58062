/*
 * Moves a panel between its starting position and pointB: moveDown slides it to pointB, and
 * clicking the panel slides it back. canClick and canClick2 gate the two directions, so each move
 * can start only after the opposite move has finished.
 */
using UnityEngine;
using System.Collections;

public class infotext_move : MonoBehaviour {
	
	public Vector3 pointB = Vector3.zero;
	public Vector3 pointA;
	public bool canClick = true;
	public bool canClick2 = true;
	public float rateSpeed = 1f;
	
	// Use this for initialization
	void Start () {
		pointA = transform.position;
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	public void moveDown(){
		if(canClick){
			StartCoroutine(MoveDown());
			canClick = false;
		}
	}
	
	IEnumerator MoveDown(){
		yield return StartCoroutine(MoveObject(transform, pointA, pointB, 2));
		canClick2 = true;
	}
	
	void OnMouseDown () {
		if(canClick2){
			StartCoroutine(MoveUp());
			canClick2 = false;
		}
	}
	
	IEnumerator MoveUp(){
		yield return StartCoroutine(MoveObject(transform, pointB, pointA, 2));
		canClick = true;		
	}
	
	public IEnumerator MoveObject(Transform thisTransform, Vector3 startPos, Vector3 endPos, float time) {
		var i = 0.0f;
		// With rateSpeed 1 and time 2, i grows by 0.5 per second, so a move takes about 2 seconds.
		var rate = rateSpeed / time;
		while (i < 1.0f) {
			i += Time.deltaTime * rate;
			thisTransform.position = Vector3.Lerp(startPos, endPos, i);
			yield return null;
		}
	}
	
}
