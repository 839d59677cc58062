using UnityEngine;
using System.Collections;

public class firewood : MonoBehaviour {

	 public float wait = 0.8f;
	 public GameObject otherParticle;
		// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	}
	public IEnumerator destroy(){	//destroy but first blast off
		yield return new WaitForSeconds(wait);
		Destroy(gameObject);
	}
	public void emit(){
		// Spawns the particle here at a fixed rotation.
		Instantiate(otherParticle, gameObject.transform.position, Quaternion.Euler(-90, -180, 0));
		// The object itself is destroyed wait seconds later.
		StartCoroutine(destroy());
	}
}
