using UnityEngine;
using System.Collections;

public class startMenuSound : MonoBehaviour 
{
		
	public AudioClip zombie1;
	public AudioClip zombie2;
	public AudioClip zombie3;
	
	public int clip;
	public bool clipOn = true;
	public int play;

		
void Start ()
	{
		StartCoroutine(PlaySound());
	}
	
	void FixedUpdate ()
	{
		// Sound is on only when the "sound" pref is 1; it is reread every physics step.
		play = PlayerPrefs.GetInt("sound");
	}
	
/// <summary>
/// Waits a random 2 to 6 seconds and then plays. PlayNextClip starts this again, so the loop runs for
/// the object's whole life.
/// </summary>
IEnumerator PlaySound () 
	{
		yield return new WaitForSeconds(Random.Range(2.0f,6.0f));
		PlayNextClip();
	}
	
void PlayNextClip () 
	{
		// The next wait is scheduled before the pref check, so the loop keeps going while sound is
		// off.
		StartCoroutine (PlaySound());
		if (play == 1)								// if sound pref = on
		{
			if (clipOn == true)						// this makes sure the first clip is random
				{
			    	// The integer Random.Range leaves out the max, so the first clip is 1, 2 or 3.
			    	// After that the clips cycle 1, 2, 3.
			    	clip = Random.Range(1,4);
			    }
			
			if (clip == 1)							// per example - clip = 1
			{
				audio.PlayOneShot(zombie1, 0.3f);	// play sound clip 1
				clip = 2;							// increase clip counter by 1 so that next time it will play clip 2
				clipOn = false;						// doesnt allow "clip" variable to change at anypoint from here
			}
			
			else if (clip == 2)						// per example - this was run the next time from start
			{
				audio.PlayOneShot(zombie2, 0.3f);	// play clip 2
				clip = 3;							// set to 3
				clipOn = false;						// stop clip from changing
			}
			
			else if (clip == 3)						// per example - clip == 3 this time
			{
				audio.PlayOneShot(zombie3, 0.3f);	// play clip 3
				clip = 1;							// set back to 1
				clipOn = false;						// stop clip var from changing
			}
		}
		
	}


	
}
