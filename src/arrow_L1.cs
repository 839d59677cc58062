using UnityEngine;
using System.Collections;

public class arrow_L1 : MonoBehaviour 
{


	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	
	// need coroutine
	public IEnumerator OnTriggerEnter(Collider other)
	{
		// Removes the arrow 0.2 seconds after a star or the player touches it.
		if(other.tag == "star" || other.tag == "Player")
		{
			yield return new WaitForSeconds (0.2f);
			Destroy (gameObject);
		}
	}
}
