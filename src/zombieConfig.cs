using UnityEngine;

/// <summary>
/// Each zombie adds one to the level's zombie and victory counts. The walk scripts take one off
/// when it dies.
/// </summary>
public class zombieConfig : MonoBehaviour 
{

	public GameObject other;	// grab the object outside
	
	public void  Start ()
	{
		levelConfig tempScore = other.GetComponent(typeof(levelConfig)) as levelConfig;
		tempScore.zombies = tempScore.zombies + 1;
		tempScore.victory = tempScore.victory +1;
		tempScore.printZ();
	}
	
	public void  Update ()
	{
		
	}
	
	// set up variables at boot
	void Main ()
	{
		other = GameObject.Find("level");	// find the level gameobject
	}
	
}
