/*
 * Empty behaviour: Start and Update do nothing.
 */
using UnityEngine;

public class zombieSound : MonoBehaviour {
	

	void  Start (){
	}

	void  Update (){
	}
}
