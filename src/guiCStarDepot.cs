using UnityEngine;
using System.Collections;

public class guiCStarDepot : MonoBehaviour {
	
	public float speed = .3f;
	public bool start;
	public float delay = .1f;
	private int increment;
	
	
	// Use this for initialization
	void Start () {
		
	}
	/// <summary>
	/// After delay seconds increment becomes 1; nothing here sets it back to 0.
	/// </summary>
	IEnumerator increase(){
		yield return new WaitForSeconds(delay);
		increment = 1;
	}
	// Update is called once per frame
	void Update () {
		// Once increment is 1, start makes one move, one unit left, and is cleared.
		if(start == true){
			StartCoroutine(increase());
			if(increment == 1){
					move();
					start = false;
			}
		}	
	}
	
	public IEnumerator MoveObject(Vector3 startPos, Vector3 endPos, float moveTime){
        float i = 0.0f;
        // Example: speed 0.3 gives a rate of about 3.33, so the ease lasts 0.3 seconds.
        float rate = 1.0f / moveTime;
        while (i < 1.0f){
            i += Time.deltaTime * rate;
            transform.position = Vector3.Lerp(startPos, endPos, Mathf.SmoothStep(0.0f, 1.0f, i));               
            yield return null;
        }
    }
	
	public void move(){
    	StartCoroutine(MoveObject(transform.position, new Vector3(gameObject.transform.position.x - 1, 3.5f, gameObject.transform.position.z), speed));
    }
	public void moveUp(){
    	StartCoroutine(MoveObject(transform.position, new Vector3(-17.84016f, 4, 0), speed));
    }
}
