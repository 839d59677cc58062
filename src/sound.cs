/*
 * Toggles the saved sound preference on click and swaps the texture on other to match. Start shows
 * the current state, and a missing key reads as 0, which shows as off.
 */
using UnityEngine;
using System.Collections;

public class sound : MonoBehaviour {
	
	public float playSpeed = 2f;
	public float wait;
	public AudioListener cam;
	public GameObject other;
	public Texture textureOn;
	public Texture textureOff;
	public int ot;
	
	void Start () {
	
		ot = PlayerPrefs.GetInt("sound");
		
		cam = Camera.main.gameObject.GetComponent(typeof(AudioListener)) as AudioListener;
		
		if(ot == 0){
			other.renderer.material.mainTexture = textureOff;
		}
		else if(ot == 1){
			other.renderer.material.mainTexture = textureOn;
		}
		
		}
		
	IEnumerator OnMouseDown () {
		
		// The preference is reread here before the bounce wait, so the toggle acts on the value
		// stored at click time.
		ot = PlayerPrefs.GetInt("sound");
		
		animation.Play("bounce");
		animation["bounce"].speed = playSpeed;
		yield return new WaitForSeconds(wait);
		
		if(ot == 0){
			other.renderer.material.mainTexture = textureOn;
			PlayerPrefs.SetInt("sound", 1);
		}
		else if(ot == 1){
			other.renderer.material.mainTexture = textureOff;
			PlayerPrefs.SetInt("sound", 0);
		}
	
	}		
}
