using UnityEngine;
using System.Collections;

/// <summary>
/// Walks a zombie along its local z. The six body parts swap materials so they match up or down
/// travel.
/// </summary>
public class zombieWalkVertical : MonoBehaviour 
{
	// variables to apply to outside
	public bool moveUp = true;
	public float speed = 1.2f;
	public float turnAroundDelay = 5.3f;
	
	//grab other script at boot
	public GameObject otherScript;
	private levelConfig otherScript2;
	public GameObject zombieAnim;
	
	public Material textureUp;
	public Material textureDown;
	
	public bool textureOn = true;
	
	public GameObject left_leg;
	public GameObject right_leg;
	public GameObject body;
	public GameObject head;
	public GameObject left_arm;
	public GameObject right_arm;

	private int move = 1;
	
	//explosions layer on var
	public GameObject cloudFX;
	
	public void  Start ()
	{
		// zombieAnim needs an Animation with a "walk" clip.
		zombieAnim.animation.Play("walk");

		// Up-walkers start with textureUp and textureOn false. Down-walkers keep their scene
		// materials with textureOn true.
		if (moveUp)
		{
			textureOn = false;
			left_leg.renderer.material = textureUp;
			right_leg.renderer.material = textureUp;
			body.renderer.material = textureUp;
			head.renderer.material = textureUp;
			left_arm.renderer.material = textureUp;
			right_arm.renderer.material = textureUp;
		}
	}
	
	// do the heavy lifting - move the z
	public void  Update ()
	{
	    if(moveUp)
	    {
		    gameObject.transform.Translate(new Vector3(0,0,move) * Time.deltaTime * speed);
		    
		    // Height is pinned every frame: 0.94 while walking up and 0 while walking down.
		    Vector3 pos = gameObject.transform.position;
			pos.y = 0.94f;
    	 	gameObject.transform.position = pos;


		}
		else
	    {
		    gameObject.transform.Translate(new Vector3(0,0,-move) * Time.deltaTime * speed);
		    
		    Vector3 pos = gameObject.transform.position;
			pos.y = 0;
    	 	gameObject.transform.position = pos;
		}
	}


	// delay to switch back
	public IEnumerator reflect (Collider other)
	{
		// The reflector must be tagged and also named zReflect, or the zombie stays halted.
		if(other.gameObject.name == "zReflect")
		{
			yield return new WaitForSeconds(turnAroundDelay);
			moveUp = !(moveUp);
			//switch the moving direction
			move = 1;

			//texture swap
			if (textureOn == true)
			{ 
				// textureOn true gives textureUp and false gives textureDown. Each reversal
				// therefore shows the material for the new direction.
				textureOn = false;
				//swap material
				left_leg.renderer.material = textureUp;
				right_leg.renderer.material = textureUp;
				body.renderer.material = textureUp;
				head.renderer.material = textureUp;
				left_arm.renderer.material = textureUp;
				right_arm.renderer.material = textureUp;
			}	

			else if ( textureOn == false )
			{ 
				textureOn = true;
				//swap material
				left_leg.renderer.material = textureDown;
				right_leg.renderer.material = textureDown;
				body.renderer.material = textureDown;
				head.renderer.material = textureDown;
				left_arm.renderer.material = textureDown;
				right_arm.renderer.material = textureDown;
			}
			
		}
	}
	
	
	//when hit reflector or score sphere modify the properties of direction
	public IEnumerator OnTriggerEnter (Collider other)
	{
		//when zReflect box hit
		if (other.gameObject.tag == "zReflect")
		// there can be multiple trigger colliders just give differnt names - run method at top
		{
			// Halts at once; reflect resumes walking after turnAroundDelay.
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
			// From entering zStop to the cloud and removal takes 1.7 seconds.
			yield return new WaitForSeconds(1.2f);
			
			// bomb effect creation
			//instantiate the cloudFX prefab
			Instantiate (cloudFX, gameObject.transform.position + Vector3.up, Quaternion.Euler (-90, -180, 0) );
			
			// deduct 1 from the total Z count
			zScore(0);
		}
	
	}

		

	
	//method to subtract 1 from the zombie count
	public void zScore (int delay)
	{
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
