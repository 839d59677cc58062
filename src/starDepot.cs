/*
 * Spawns one star prefab per star in the level config, in a row starting from this object's x.
 */
using UnityEngine;

public class starDepot : MonoBehaviour {
	
	public GameObject other;
	public levelConfig otherScript;
	public GameObject starPrefab;
	public int stars;
	Vector3 pos;
	public float incX;
	
	public void Main () {
		other = GameObject.Find("level");
	}
	
	// Use this for initialization
	void Start () {
		pos = gameObject.transform.position;
		otherScript = other.GetComponent(typeof(levelConfig)) as levelConfig;
		stars = otherScript.stars;
		createStars ();
	}
	
	
	// Update is called once per frame
	void Update () {
		
	}
	
	public void createStars(){
		while(stars > 0){
			// With incX at 0 and three stars, the stars land at pos.x, pos.x + 1 and pos.x + 2,
			// with y fixed at 2 and z at 3.88.
			Instantiate(starPrefab, new Vector3(pos.x + incX, 2, 3.88f), Quaternion.Euler (0, 25, 0));
			stars -= 1;
			incX += 1;
		}
	}
}
