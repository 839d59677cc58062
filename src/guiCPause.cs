/*
 * Slides this object in its parent's space once start is true. Update starts the delay coroutine
 * every frame while start holds; after delay seconds increment is 1 and each frame starts a move
 * to local (0, 4, 0). moveUp targets (-17.84016, 4, 0) and is not called here.
 */
using UnityEngine;
using System.Collections;

public class guiCPause : MonoBehaviour
{
	

	public float speed = 0.3f;
	public float delay = 0.1f;
	
	private int increment;
	public bool start;
	
	public void Start ()
	{
	}
	
	public IEnumerator increase()
	{
		yield return new WaitForSeconds(delay);
		increment = 1;
	}
	
	// Update is called once per frame
	public void Update ()
	{ 
		if (start == true)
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
			transform.localPosition = Vector3.Lerp (startPos, endPos, Mathf.SmoothStep(0,1,t));
			yield return null;
		}
	}
	
	// yPos = 4
	public void move ()
 	{
  		StartCoroutine (MoveObject (transform.localPosition, new Vector3(0, 4, 0), speed)); 
	}
	public void moveUp ()
 	{
  		StartCoroutine (MoveObject (transform.localPosition, new Vector3(-17.84016f, 4, 0), speed)); 
	}
	
	public void Main ()
	{

	}
}
