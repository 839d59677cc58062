/*
 * A click behind the ninja moves it along z to the click point, and it then eases onto the nearest
 * waypoint's z. Update turns off the collider for a short time, moves the object and starts
 * OnMouseUp as a coroutine. OnMouseUp puts back the saved rigidbody settings and runs
 * ninjaPositionAfterDrag.
 */
using UnityEngine;
using System.Collections;

public class tapToMove : MonoBehaviour {

	public int normalCollisionCount = 1;
	public float moveLimit = 0.5f;
	public float collisionMoveFactor = 0.01f;
	public float addHeightWhenClicked = 0.0f;
	public bool freezeRotationOnDrag = true;
	public Camera cam;
	public int speed = 1;
	public int translateOn=1;
	public float tagZ;
	public float posZ;
	public GameObject other;
	public pause otherScript;
	public bool paused;

	private Rigidbody myRigidbody;
	private Transform myTransform;
	private bool canMove;
	private float yPos;
	private bool gravitySetting;
	private bool freezeRotationSetting;
	private float sqrMoveLimit;
	private int collisionCount;
	private Transform camTransform;

	void Start () {
		myRigidbody = rigidbody;
		myTransform = transform;
		otherScript= other.GetComponent(typeof(pause)) as pause;
		paused = otherScript.paused;
	}
	public IEnumerator enableC(){
		yield return new WaitForSeconds(0.2f);	//delay for star launching angle
		collider.enabled = true;
	}
	void Update () {
		if (Input.GetButtonDown("Fire1")) {
			collider.enabled = false;	//this script is attached to ninja so it will launch star with incorrect angle since the ninja is refereneced to as the hit object
			// The collider comes back 0.2 s later through enableC, even when the click is then
			// rejected.
			StartCoroutine(enableC());
			var hit = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			// Only clicks with x below -0.5 and z below 3.2 get past here.
			if(hit.x >= -0.5f || hit.z >= 3.2f )//area behind ninja
				return;
			gravitySetting = myRigidbody.useGravity;	//kept for OnMouseUp to put back
			freezeRotationSetting = myRigidbody.freezeRotation;
			yPos = myTransform.position.y;
			var temp = gameObject.transform.position;
			temp.z = hit.z;
			gameObject.transform.position = temp;
			
			
			StartCoroutine(OnMouseUp());
		}

				
			
	}
	/// <summary>
	/// Scans every object tagged waypoint and compares squared distances. It returns null when
	/// there are none, and the first one found wins a tie because the test is strict.
	/// </summary>
	public GameObject GetNearestTaggedObject() {
     GameObject[] objs = GameObject.FindGameObjectsWithTag("waypoint");
  
     GameObject nearestObject = null;
 
	float leastDistance=Mathf.Infinity;
	var position = transform.position;
 
	foreach(GameObject obj in objs) {
		var delta=(obj.transform.position-position);
		var distance=delta.sqrMagnitude;

		if(distance < leastDistance) {
			nearestObject = obj;
			leastDistance = distance;
 		}
 	}
	
	return nearestObject;
 }
 public IEnumerator ninjaPositionAfterDrag(float posZ, float tagZ) {
	float t = 0;
    int rate = 2;
    // t grows by 2×deltaTime per frame, so the move takes about half a second. SmoothStep eases
    // both ends, while x and y stay pinned at -1.25 and 0.
    while(t < 1.0f) {
        t += Time.deltaTime * rate;
	// Eases from posZ all the way onto tagZ, however far apart they are.
	transform.position = Vector3.Lerp(new Vector3(-1.25f, 0, posZ), new Vector3(-1.25f,0,tagZ), Mathf.SmoothStep(0.0f, 1.0f, t));
        yield return null;
    }	
}		
	IEnumerator OnMouseUp(){
	   	tagZ = GetNearestTaggedObject().transform.position.z ; 

		canMove = false;
	  myRigidbody.useGravity = gravitySetting;
	  myRigidbody.freezeRotation = freezeRotationSetting;
	  // Without gravity, the height saved on click is restored minus addHeightWhenClicked.
	  if (!myRigidbody.useGravity) {
		var tempPos = myTransform.position;
		tempPos.y = yPos - addHeightWhenClicked;
		myTransform.position = tempPos;
	  }

	print(GetNearestTaggedObject().rigidbody.position.z);
	print("tagZ"+" "+tagZ);
	posZ = transform.position.z;
		
	yield return StartCoroutine(ninjaPositionAfterDrag(posZ, tagZ));
		
	}
}
