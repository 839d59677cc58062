/*
 * On a star collision, flags ninjaHit on the levelConfig fetched in Start and stores the nearest
 * waypoint's z in transformPoints, which Start first sets to this object's own z.
 */
using UnityEngine;

public class respawnNinjaPoint : MonoBehaviour {
	public GameObject other;
	public levelConfig otherLevel;
	public float transformPoints;
	public float posZ;
	public GameObject parentZ;
	public float tagZ;
	// Use this for initialization
	void Start () {
		otherLevel = other.GetComponent(typeof(levelConfig)) as levelConfig;
		transformPoints = gameObject.transform.position.z;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnCollisionEnter(Collision other){
		if(other.gameObject.tag == "star"){
			otherLevel.ninjaHit = true;
			tagZ = GetComponent<tapToMove>().GetNearestTaggedObject().transform.position.z;
			print("tagz"+tagZ);
			transformPoints = tagZ;
			// Keeps the direction but sets the speed to 10, so (3,0,4) becomes (6,0,8).
			rigidbody.velocity = rigidbody.velocity.normalized * 10;
		}
	}

	void Main () {
		other = GameObject.Find("level");
	}
}
