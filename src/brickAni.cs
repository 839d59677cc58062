using UnityEngine;

public class brickAni : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnCollisionEnter(Collision collision) {
	   
	// Logs every contact point and normal.
	foreach(ContactPoint contact in collision.contacts) {
		print("contat point"+ contact.point+"normal:"+contact.normal);
     }
 }
 void OnTriggerEnter(Collider other)
	{
	// The red colour stays; nothing here restores it.
	if(other.gameObject.tag == "star")
		renderer.material.SetColor ("_Color", Color.red);
	}
}
