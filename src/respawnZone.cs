/*
 * Trigger zone for players and stars. A Player is destroyed and, 0.2 seconds later, spawnObject is
 * created at x -1.25 and the z stored in its respawnNinjaPoint; a star resets the level's star to
 * 0 and is destroyed. Both clear ninjaHit on the levelConfig that Start reads from otherF.
 */
using UnityEngine;
using System.Collections;

public class respawnZone : MonoBehaviour 
{	
	public Transform spawnObject;
	private bool i = true;
	
	//grab other script at boot
	public GameObject otherScript;
	public GameObject otherF;
	public levelConfig otherLevel;
	
	
	public void Start ()
	{
		otherLevel = otherF.GetComponent(typeof(levelConfig)) as levelConfig;
	}	
	
	public IEnumerator OnTriggerEnter (Collider other) 
	{
		if (other.gameObject.tag == "Player")
		{
			//find location of player spawn emission
			float points = ((respawnNinjaPoint)other.GetComponent(typeof(respawnNinjaPoint))).transformPoints;
			Destroy(other.gameObject);
			//wait
			yield return new WaitForSeconds(0.2f);
			//restart clone
			Instantiate (spawnObject, new Vector3 (-1.25f, 0, points), Quaternion.identity);
			otherLevel.ninjaHit = false;
			
		}
		
		else if (other.gameObject.tag == "star")
		{
			otherLevel.star = 0;
			Destroy(other.gameObject);
			otherLevel.ninjaHit = false;
		}
	}
	
	
	// fixes the star swich back bug
	void OnTriggerExit (Collider other)
	{
		if (other.gameObject.tag == "star")
		{
			otherLevel.star = 0;
			Destroy(other.gameObject);
			otherLevel.ninjaHit = false;
		}
	}
	
	void Main ()
	{
		otherF = GameObject.Find("level");
	}

}
