using UnityEngine;
using System.Collections;

/// <summary>
/// Walks a zombie along x. It turns at zReflect triggers and is removed at zStop triggers or when a
/// star hits it.
/// </summary>
public class zombieWalkHorizontal : MonoBehaviour 
{
	// variables to apply to outside
	public bool moveRight = true;
	public float speed = 1.2f;
	public float turnAroundDelay = 5.3f;
	
	//grab other script at boot
	public GameObject otherScript;
	public levelConfig otherScript2;
	
	//store start scale
	private Vector3 currentScale;
	//add/subtratc
	private int move = 1;
	
	//explosions layer on var
	public GameObject cloudFX;
	
	// store the starting x scale position
	public void  Start ()
	{
		// The starting scale is kept so facing is set from its sign each frame and flips never
		// pile up.
		currentScale = gameObject.transform.localScale;
	}
	
	// do the heavy lifting - move the z
	public void  Update ()
	{
	    if(moveRight)
	    {
	    	//flip
			gameObject.transform.localScale = new Vector3(-currentScale.x,currentScale.y, currentScale.z);
		    // move is 1 while walking and 0 while halted; facing still follows moveRight.
		    gameObject.transform.Translate(new Vector3(move,0,0) * Time.deltaTime * speed);
		}
		else
	    {
	    	//flip
			gameObject.transform.localScale = new Vector3(currentScale.x,currentScale.y, currentScale.z);
		    gameObject.transform.Translate(new Vector3(-move,0,0) * Time.deltaTime * speed);
		}
	}

	
		
	// delay to switch back
	public IEnumerator reflect (Collider other)
	{
		// The reflector must be tagged and also named zReflect. Otherwise move stays 0 and the
		// zombie stands still.
		if(other.gameObject.name == "zReflect")
		{
			// Stands for turnAroundDelay seconds (5.3 by default) before reversing.
			yield return new WaitForSeconds(turnAroundDelay);
			moveRight = !(moveRight);
			//switch the moving direction
			move = 1;
		}
	}
	
	
	//when hit reflector or score sphere modify the properties of direction
	public IEnumerator OnTriggerEnter (Collider other)
	{
		//when zReflect box hit
		if (other.gameObject.tag == "zReflect")
		// there can be multiple trigger colliders just give differnt names - run method at top
		{
			// Halts at once; reflect resumes walking after the delay.
			move = 0;
			//call method 
			StartCoroutine (reflect(other));
		}
		
		//when zStop box hit
		if (other.gameObject.tag == "zStop")
		{	
			//delay 0.5 seconds
			yield return new WaitForSeconds (0.5f);
			
			//stop moving completely on x
			move = 0;
			// From entering zStop to the cloud and removal takes 0.5 + 1.2 = 1.7 seconds.
			yield return new WaitForSeconds(1.2f);
			
			// bomb effect creation
			// The cloud spawns one unit above the zombie.
			//instantiate the cloudFX prefab
			Instantiate (cloudFX, gameObject.transform.position + Vector3.up, Quaternion.Euler (-90, -180, 0) );
			
			// deduct 1 from the total Z count
			zScore(0);
		}
	}
		
	
	//method to subtract 1 from the zombie count
	public void zScore (int delay)
	{
		// otherScript must be the object carrying levelConfig.
		otherScript2 = otherScript.GetComponent(typeof(levelConfig)) as levelConfig;
		otherScript2.zombies = otherScript2.zombies - 1;
		// Undoes the increments made in zombieConfig.Start.
		otherScript2.victory = otherScript2.victory - 1;
		
		otherScript2.printZ();
		
		//destroys this instance of the game object this script is attached to
	  	Destroy(this.gameObject, delay);
	}
	
	
	//when the collision happens with the star projectile destroy it
	void  OnCollisionEnter ( Collision other  ){
		if(other.gameObject.tag == "star")
		{
	        //kill object and and 1 from score
			zScore(0);
			Debug.Log("star hit zombie");
		}
	}
	
	void Main ()
	{
		otherScript = GameObject.Find("level");
	}

}
