using UnityEngine;
using System.Collections;

public class crabVert : MonoBehaviour {

	public bool moveRight = true;
	public float speed= 1.2f;
	public float turnAroundDelay = 5.3f;
	public GameObject otherScript;
	public GameObject snailAnim;
	private Vector3 currentScale;
	private int move = 1;	//checks if star has hit the snail to pause the snail, then continue its movement and also checks if the snail is reflecting on the zReflect object
	private bool turning = false;	//true while the crab waits at a zReflect, so a star hit's timer leaves it standing
	private bool permStop = false; //checks if level has changed cuz if it has changed then both the snails script gets activated which causes the snails to override its previous var from the last level.
	// Use this for initialization
	void Start () {
		currentScale = gameObject.transform.localScale;		//crab initial scale
	}
	
	// Update is called once per frame
	void Update () {
	if(permStop == true)	//stop the script
		move = 0;
	else{
		// The height depends on direction: y is pinned to 0.94 moving +z and to 0 moving -z.
		if (moveRight == true ) {
		// Moves along local z at speed units per second while move is 1.
		gameObject.transform.Translate(new Vector3(0, 0, move) * Time.deltaTime * speed);
		var temp = gameObject.transform.position;
			temp.y = 0.94f;
			gameObject.transform.position = temp;
	}
        else {
		gameObject.transform.Translate(new Vector3(0, 0, -move) * Time.deltaTime * speed); 
		var temp2 = gameObject.transform.position;
			temp2.y = 0;
			gameObject.transform.position = temp2;
        }
		}
	}
	
	/// <summary>
	/// On zReflect, the crab waits turnAroundDelay seconds, reverses and moves again.
	/// </summary>
	IEnumerator OnTriggerEnter (Collider other){
		if (other.gameObject.tag == "zReflect"){
			move = 0;
			turning = true;
			yield return new WaitForSeconds(turnAroundDelay);	//wait x secs before snail moves again
			moveRight = !moveRight;	//toggle the the bools for x axis
			turning = false;
			move = 1;
		}
	}
	        IEnumerator OnCollisionEnter(Collision other){
 	         if (other.gameObject.tag == "star"){ //star hits snail
			move = 0;	//stop moving
			// The hit animation blends in over 0.1 seconds and walk over 0.2 seconds.
			snailAnim.animation.CrossFade("hit", 0.1f);	//perform hit animation
			yield return new WaitForSeconds(2);	//wait X secs
			if(!turning)
				move = 1;	//move again
			snailAnim.animation.CrossFade("walk", 0.2f);	//perform walk animation
			}
	}
}
