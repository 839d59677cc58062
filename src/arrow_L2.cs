using UnityEngine;

/// <summary>
/// Has no behaviour; Start and Update are empty.
/// </summary>
public class arrow_L2 : MonoBehaviour 
{


	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
