using UnityEngine;

/// <summary>
/// Moves the object to screen edges once in Start by scaling the camera's edge coordinates by the
/// Change factors; on iPads it keeps its scene position.
/// </summary>
public class guiScreenPosition : MonoBehaviour {
	
	public float zUp = 0.1411142f;
	public float xChange = -0.05f;
	public float leftChange = 0.8045f;
	public float rightChange = 0.8045f;
	public float bottomChange = 0.8045f;
	public float topChange = 0.8045f;
	public float zBottomChange = 0.8045f;
	public float zTopChange = 0.8045f;
	
	public bool leftOn = true;
	public bool rightOn;
	public bool bottomOn = true;
	public bool topOn;
	public bool zBottomOn;
	public bool zTopOn;
	public bool ipad;
	
	// Use this for initialization
	void Start () {
		
		// Every listed iPad generation, including unknown ones, counts as a tablet.
		if(iPhoneSettings.generation == iPhoneGeneration.iPad1Gen
			|| iPhoneSettings.generation == iPhoneGeneration.iPad2Gen
			|| iPhoneSettings.generation == iPhoneGeneration.iPad3Gen
			|| iPhoneSettings.generation == iPhoneGeneration.iPad4Gen
			|| iPhoneSettings.generation == iPhoneGeneration.iPadMini1Gen
			|| iPhoneSettings.generation == iPhoneGeneration.iPadUnknown
			){
				ipad = true;
			}
		
		
		// depth is the distance from the camera along z and serves as the viewport depth; height is the
		// height difference and serves as depth for the z edge values.
		var depth = (transform.position - Camera.main.transform.position).z;
		var height = (transform.position - Camera.main.transform.position).y;

		// Example: a left edge at -10 with leftChange 0.8045 places the object at about x -8.05.
		var left = Camera.main.ViewportToWorldPoint( new Vector3( 0,0,depth ) ).x;
    	var right = Camera.main.ViewportToWorldPoint( new Vector3( 1,0,depth ) ).x;
		
    	// bottom comes from the bottom row of the viewport and top from the top row.
    	var bottom = Camera.main.ViewportToWorldPoint( new Vector3( 0,0,depth ) ).y;
    	var top = Camera.main.ViewportToWorldPoint( new Vector3( 1,1,depth ) ).y;
		
		var zTop = Camera.main.ViewportToWorldPoint( new Vector3( 0,1,height ) ).z;
    	var zBottom = Camera.main.ViewportToWorldPoint( new Vector3( 1,0,height ) ).z;

		

		// Each enabled flag overwrites one axis; if both flags of a pair are on, the later block
		// wins.
		if(leftOn == true && ipad == false){
			var pos = gameObject.transform.position; pos.x = left * leftChange;
			gameObject.transform.position = pos;	
		}
		if(rightOn == true && ipad == false){
			var pos = gameObject.transform.position; pos.x = right * rightChange;
			gameObject.transform.position = pos;	
		}
		if(bottomOn == true && ipad == false){
			var pos = gameObject.transform.position; pos.y = bottom * bottomChange;
			gameObject.transform.position = pos;	
		}
		if(topOn == true && ipad == false){
			var pos = gameObject.transform.position; pos.y = top * topChange;
			gameObject.transform.position = pos;	
		}
		
		if(zBottomOn == true && ipad == false){
			var pos = gameObject.transform.position; pos.z = zBottom * zBottomChange;
			gameObject.transform.position = pos;	
		}
		
		if(zTopOn == true && ipad == false){
			var pos = gameObject.transform.position; pos.z = zTop * zTopChange;
			gameObject.transform.position = pos;	
		}
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
