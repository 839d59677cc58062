/*
 * Keeps the first instance alive across scene loads; any later instance found in Awake destroys
 * its own object.
 */
using UnityEngine;

public class dontDestroy : MonoBehaviour {
	
	static object instance; // singleton
	
	public static object GetInstance ()
	{
		return instance;
	}
	
	//set instance
	public void  Awake (){
		DontDestroyOnLoad(gameObject);
		if (instance != null && instance != this)
			Destroy(gameObject);
		else
			instance = this;
	}
	
	void Main ()
	{
	
	}
	
	
}
