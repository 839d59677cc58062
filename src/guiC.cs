/*
 * Slides this object to the world origin delay seconds after the level's levelConfig reports
 * levelComplete. Start needs otherScript2 set to find levelConfig, and shifts the object 1.3 units
 * down z. Update starts the delay coroutine on every frame the level is complete; once increment
 * is 1, each such frame also starts a move.
 */
using UnityEngine;
using System.Collections;

public class guiC : MonoBehaviour
{
	

	public float speed = 0.8f;
	public GameObject otherScript2;
	public levelConfig otherScript3;
	public float delay = 0.4f;
	
	private int increment;
	
	public void Start ()
	{
		otherScript3 = otherScript2.GetComponent(typeof(levelConfig)) as levelConfig;
		Vector3 pos = transform.position;
		pos.z -= 1.3f;
       	transform.position = pos;
	}
	
	public IEnumerator increase()
	{
		yield return new WaitForSeconds(delay);
		increment = 1;
	}
	
	// Update is called once per frame
	public void Update ()
	{ 	
		if (otherScript3.levelComplete == true)
     	{		
			StartCoroutine( increase() );
		    if( increment == 1) 
		    {
	       		move();
       		}
       	}
	}	

	public IEnumerator MoveObject (Vector3 startPos, Vector3 endPos, float moveTime)
	{ 
		float t= 0; 
		// With speed 0.8, rate is 1.25, so t reaches 1 after about 0.8 seconds.
		float rate= 1f/moveTime; 
		while(t<1f) 
		{ 
			t += Time.deltaTime * rate; 
			transform.position= Vector3.Lerp (startPos, endPos, Mathf.SmoothStep(0,1,t));
			yield return null;
		}
	}
	
	public void move ()
 	{
  		StartCoroutine (MoveObject (transform.position, Vector3.zero, speed)); 
	}
	
	public void Main ()
	{
		otherScript2 = GameObject.Find("level");
	}
}
