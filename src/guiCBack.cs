/*
 * Slides this object to the world origin delay seconds after the level's levelConfig reports
 * levelComplete, under any of three cases checked every Update: a win with isLose false, a loss
 * with isLose true, or play true. Each matching case starts the delay coroutine and, once
 * increment is 1, a smoothed move.
 */
using UnityEngine;
using System.Collections;

public class guiCBack : MonoBehaviour
{
	

	public float speed = 0.8f;
	public GameObject otherScript2;
	public levelConfig otherScript3;
	public float delay = 0.5f;
	
	private int increment;
	public bool play;
	
	public bool isLose;
	
	public void Start ()
	{
		// Start needs otherScript2 set, since levelConfig is read from it.
		otherScript3 = otherScript2.GetComponent(typeof(levelConfig)) as levelConfig;
	}
	
	public IEnumerator increase()
	{
		yield return new WaitForSeconds(delay);
		increment = 1;
	}
	
	// Update is called once per frame
	public void Update ()
	{ 
		if (otherScript3.levelComplete == true && otherScript3.win == true && !isLose)
     	{		
			StartCoroutine( increase() );
		    if( increment == 1) 
		    {
	       		move();
       		}
       		
       	}
		
		
	 // if lost
	 if (otherScript3.levelComplete == true && otherScript3.win == false && isLose == true )
     {		
		StartCoroutine( increase() );
	    if( increment == 1) 
	    {
       		move();
       	}

	 }
       	
	// This case ignores win and isLose, so it can match in the same frame as one of the cases
	// above.
	if (otherScript3.levelComplete == true && play == true )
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
