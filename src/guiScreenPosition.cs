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
		
		
		// x is the depth from the camera along z and serves as the viewport depth; y is the height
		// difference and serves as depth for the z edge values.
		var x = (transform.position - Camera.main.transform.position).z;
		var y = (transform.position - Camera.main.transform.position).y;

		// Example: a left edge at -10 with leftChange 0.8045 places the object at about x -8.05.
		var dist = Camera.main.ViewportToWorldPoint( new Vector3( 0,0,x ) ).x;
    	var distTo = Camera.main.ViewportToWorldPoint( new Vector3( 1,0,x ) ).x;
		
    	// up comes from the bottom row of the viewport and down from the top row.
    	var up = Camera.main.ViewportToWorldPoint( new Vector3( 0,0,x ) ).y;
    	var down = Camera.main.ViewportToWorldPoint( new Vector3( 1,1,x ) ).y;
		
		var zDown = Camera.main.ViewportToWorldPoint( new Vector3( 0,1,y ) ).z;
    	var zUe = Camera.main.ViewportToWorldPoint( new Vector3( 1,0,y ) ).z;

		

		// Each enabled flag overwrites one axis; if both flags of a pair are on, the later block
		// wins.
		if(leftOn == true && ipad == false){
			var xs = dist * leftChange;
			var ys = gameObject.transform.position; ys.x = xs;
			gameObject.transform.position = ys;	
		}
		if(rightOn == true && ipad == false){
			var xy = distTo * rightChange;
			var yy = gameObject.transform.position; yy.x = xy;
			gameObject.transform.position = yy;	
		}
		if(bottomOn == true && ipad == false){
			var yx = up * bottomChange;
			var yxz = gameObject.transform.position; yxz.y = yx;
			gameObject.transform.position = yxz;	
		}
		if(topOn == true && ipad == false){
			var yxrt = down * topChange;
			var yyz = gameObject.transform.position; yyz.y = yxrt;
			gameObject.transform.position = yyz;	
		}
		
		if(zBottomOn == true && ipad == false){
			var zf = zUe * zBottomChange;
			var zyu = gameObject.transform.position; zyu.z = zf;
			gameObject.transform.position = zyu;	
		}
		
		if(zTopOn == true && ipad == false){
			var zfw = zDown * zTopChange;
			var zywu = gameObject.transform.position; zywu.z = zfw;
			gameObject.transform.position = zywu;	
		}
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
