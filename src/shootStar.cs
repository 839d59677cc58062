/*
 * On a click in front of the ninja, spends one star from the shared levelConfig, plays the shoot
 * animation and the optional sound, and fires a star prefab from the launcher toward the click at
 * a fixed speed. levelConfig.star works as an in-flight flag: it is set to 1 here, and a new shot
 * needs it back at 0.
 */
using UnityEngine;
using System.Collections;

public class shootStar : MonoBehaviour {
	public float constantSpeed = 4.0f;
	public Transform bulletPrefab;
	public GameObject otherScript;
	public GameObject otherGUIStar;
	public GameObject otherStarDepot;
	public guiCStarDepot otherStarDepotScript;
	public GameObject ninja;
	public int sound;
	// Use this for initialization
	void Start () {
		ninja.animation.Play("idle");
		otherStarDepotScript = otherStarDepot.GetComponent(typeof(guiCStarDepot)) as guiCStarDepot;//accessing javascript attached to guiStarDepot
	}
	public IEnumerator play(){
		ninja.animation.Play("shoot");
		yield return new WaitForSeconds(0.7f);
		ninja.animation.Play("idle");
	}
	// Update is called once per frame
	void Update () {
		var otherScript2 = (levelConfig)otherScript.GetComponent(typeof(levelConfig));	//access javascript var in another gameObject
	 
		// ninjaHit, which respawnNinjaPoint sets when a star hits it, blocks shooting.
		if (Input.GetButtonDown("Fire1") && otherScript2.star == 0 && otherScript2.ninjaHit != true ){
		var hit = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		Debug.Log(hit+" mousePosition");
		if(hit.x <= -0.5f )//area behind ninja
			return;
		if(otherScript2.stars > 0 && otherScript2.levelComplete == false){
			sound = PlayerPrefs.GetInt("sound");
				if(sound == 1)
				audio.Play();	//sound attached to ninja object
			StartCoroutine(play());
			otherGUIStar = GameObject.FindWithTag( "guiStar" );
			otherScript2.star = 1;
			otherScript2.stars = otherScript2.stars - 1;
			Destroy(otherGUIStar);
			otherStarDepotScript.move();
			var launcherX = GameObject.Find("launcher").transform.position.x;
			var launcherZ = GameObject.Find("launcher").transform.position.z;
			var xtouch = hit.x - launcherX;
			var ztouch = hit.z - launcherZ; 
			Transform clone = (Transform)Instantiate(bulletPrefab, GameObject.Find("launcher").transform.position, Quaternion.identity);
			
			// The direction runs from the launcher to the click in the x–z plane and is scaled to
			// constantSpeed: a click 3 away in x and 4 in z gives (2.4,0,3.2).
			Vector3 mouseAngle = constantSpeed * new Vector3(xtouch, 0, ztouch).normalized;
			
			// Small z components are zeroed, so near-horizontal shots travel straight along x at
			// slightly less than constantSpeed, e.g. (3.99,0,0.28) becomes (3.99,0,0).
			if(mouseAngle.z >= -0.3f && mouseAngle.z <= 0.3f)	//for wood barrier diagonals
				mouseAngle.z = 0;
			
			mouseAngle = new Vector3(mouseAngle.x, Mathf.Round(mouseAngle.y), mouseAngle.z);
			
			clone.rigidbody.velocity = mouseAngle;
			clone.rigidbody.freezeRotation = true;
			Debug.DrawLine(new Vector3(launcherX, 1, launcherZ), new Vector3(xtouch, 1, ztouch), Color.red);
			Debug.Log("star velocity" +mouseAngle);
		}
		}
	}

	void Main () {
		otherScript = GameObject.Find("level");
		otherStarDepot = GameObject.Find("guiStarDepot");
	}
}
