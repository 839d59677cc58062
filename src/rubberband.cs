/*
 * Drags the player over the ground while the left button is held, then launches it with an impulse
 * aimed back toward where it started. Start records that point, and DragObject pins the player to
 * the ray hit each frame and sleeps its rigidbody.
 */
using UnityEngine;
using System.Collections;

public class rubberband : MonoBehaviour {

	public float spring = 50.0f;
	public float damper = 5.0f;
	public float drag = 90.0f;
	public float angularDrag = 5.0f;
	public bool attachToCenterOfMass = false;
	public GameObject player;
	public GameObject groundBody;
	private SpringJoint springJoint;
	public Vector3 startPoint;

	public int force=0;
	public int distance=0;
	public object angle;

	void Start(){
		startPoint = player.rigidbody.position;
	}
	void Update(){
		
		Debug.DrawLine(player.transform.position, startPoint, Color.green);
			
			StartCoroutine("DragObject");
			
		
	}
	
	public IEnumerator DragObject(){
	while  (Input.GetMouseButton(0)){
		RaycastHit hit;
		if (!Physics.Raycast(FindCamera().ScreenPointToRay(Input.mousePosition), out hit, 1000)) yield break;
	
		if (hit.collider.gameObject.tag != "GroundBody") yield break;
		
		hit.point = new Vector3(hit.point.x, 6.9f , hit.point.z + 2);
		
		player.transform.position =  hit.point;	//the player object is set to the penguinin the inspector
		
		player.rigidbody.Sleep();

		Debug.Log("execute");
		yield return null;
		
	}
	}
	void OnMouseUp() {
		angle = Vector3.Angle(startPoint, player.transform.position)*Mathf.Deg2Rad;
		distance = (int)Vector3.Distance(startPoint, player.transform.position);
		// Distance is truncated before scaling: a pull of 3.7 units gives distance 3 and force 12.
		force = distance * 4;
		var xDiff = startPoint.x - player.transform.position.x;
		var zDiff = startPoint.z - player.transform.position.z;
		// Atan2 of start minus current points back toward the start: start (0,0,0) and player at
		// (-3,0,0) give angle 0, so the impulse is (12,0,0).
		angle = Mathf.Atan2(zDiff,xDiff);
		player.rigidbody.AddForce(new Vector3(  Mathf.Cos((float)angle) * force, 0, Mathf.Sin((float)angle)  * force), ForceMode.Impulse);
		Debug.Log(angle);
		Debug.Log(force);
	}
	
	public Camera FindCamera()
{
	if (camera)
		return camera;
	else
		return Camera.main;
}

}
