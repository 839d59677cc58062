/*
 * Toggles the saved music preference on click and swaps the texture on other to match. Start shows
 * the current state, and a missing key reads as 0, which shows as off.
 */
using UnityEngine;
using System.Collections;

public class music : MonoBehaviour {
	
	public float playSpeed = 2f;
	public float wait;
	public AudioListener cam;
	public GameObject other;
	public Texture textureOn;
	public Texture textureOff;
	public int ok;
	
	void Start () {
	
		ok = PlayerPrefs.GetInt("music");
		
		cam = Camera.main.gameObject.GetComponent(typeof(AudioListener)) as AudioListener;
		
		if(ok == 0){
			other.renderer.material.mainTexture = textureOff;
		}
		else if(ok == 1){
			other.renderer.material.mainTexture = textureOn;
		}
		
		}
		
	IEnumerator OnMouseDown () {
		
		// The preference is reread here before the bounce wait, so the toggle acts on the value
		// stored at click time.
		ok = PlayerPrefs.GetInt("music");
		
		animation.Play("bounce");
		animation["bounce"].speed = playSpeed;
		yield return new WaitForSeconds(wait);
		
		if(ok == 0){
			other.renderer.material.mainTexture = textureOn;
			PlayerPrefs.SetInt("music", 1);
		}
		else if(ok == 1){
			other.renderer.material.mainTexture = textureOff;
			PlayerPrefs.SetInt("music", 0);
		}
	
	}		
}
