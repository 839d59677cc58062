using UnityEngine;
using System.Collections;

public class victoryStars : MonoBehaviour {
	
	public float playSpeed = 1f;
	public int i;
	public GameObject other;
	public ParticleSystem particleSystem2;

	// Use this for initialization
	void Start () {
		particleSystem2 = other.GetComponent(typeof(ParticleSystem)) as ParticleSystem;
		}
	

	
	/// <summary>
	/// Waits delay seconds. i makes the bounce and particles play only once, however often this is
	/// called.
	/// </summary>
	public IEnumerator victoryAnimate(float delay){
		yield return new WaitForSeconds (delay);
		if(i == 0){
        		animation.Play("bounce");
				animation["bounce"].speed = playSpeed;
				particleSystem2.Play();
				i = 1;
				}
				
	}
					
}
