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
		levelConfig level = other.GetComponent(typeof(levelConfig)) as levelConfig;
		level.zombies = level.zombies + 1;
		level.victory = level.victory +1;
		level.printZ();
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
