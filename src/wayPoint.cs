/*
 * Finds the nearest object tagged waypoint by squared distance, using the same scan as tapToMove,
 * and Main prints its name.
 */
using UnityEngine;

public class wayPoint : MonoBehaviour {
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

	void Main () {
	// Throws when no waypoint exists, because the search then returns null.
	print(GetNearestTaggedObject().name);
	}
}
