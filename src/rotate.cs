/*
 * Moves the body along a stored velocity each physics step and, on collision, reflects that
 * velocity off the first contact normal after snapping it to one axis. Update casts a ray from
 * otherObject along the velocity and keeps the hit normal only for logging.
 */
using UnityEngine;

public class rotate : MonoBehaviour {
	public Vector3 velocity;
	public float speed;
	public Ray ray;
	public GameObject otherObject;
	public Collider hitcollider;
	public Vector3 hitG;
	// Use this for initialization
	void Start () {
		velocity = rigidbody.velocity;
		speed = 0.5f;
	}
	void FixedUpdate ()
	{
	   rigidbody.MovePosition(rigidbody.position + velocity * Time.deltaTime * speed);
	}
	// Update is called once per frame
	void Update () {
		ray = new Ray(otherObject.transform.position, velocity);
		RaycastHit hit;

		if(collider.Raycast(ray, out hit, 100)){
			hitG = hit.normal;
			Debug.Log("raycast direction"+ray.direction);
		}

	}
	
	void OnCollisionEnter(Collision collision) {
		foreach (ContactPoint contact in collision.contacts) {
			var localHit =  transform.InverseTransformPoint(collision.contacts[0].point);
			print("local contact points"+localHit);

			var collisionNormal  = collision.contacts[0].normal;

			print("collision normal before round"+ collisionNormal);

			if(collisionNormal.x== -1 || collisionNormal.x== 1 )
				collisionNormal.z = 0;
			else if(collisionNormal.x== -0.5f || collisionNormal.x== 0.5f )
				collisionNormal.x = 0;

			// After rounding, each component is -1, 0 or 1, so a diagonal such as (0.7,0,-0.7)
			// becomes (1,0,-1), and the checks below drop one axis, leaving (1,0,0).
			collisionNormal = new Vector3(Mathf.Round(collisionNormal.x),Mathf.Round(collisionNormal.y),Mathf.Round(collisionNormal.z));	



			if(collisionNormal.x== -1 && collisionNormal.z == -1)	//for sphere
				collisionNormal.x = 0;

			if(collisionNormal.x== -1 && collisionNormal.z == 1)
				collisionNormal.z = 0;

			if(collisionNormal.x== 1 && collisionNormal.z == 1)
				collisionNormal.z = 0;

			if(collisionNormal.x== 1 && collisionNormal.z == -1)
				collisionNormal.z = 0;
						
			
			
			
			// With velocity (2,0,3) and normal (1,0,0), Reflect gives (-2,0,3).
			velocity = Vector3.Reflect(velocity, collisionNormal);


			print("changed contact normal" + collisionNormal);
			print("ray normal" + hitG);
			// Only the first contact is used, so each collision reflects once.
			break;
		}
		
		
	}
}
