/*
 * Switches the audio on the scene object named levelSound to NewMusic, restarting playback only
 * when its clip differs.
 */
using UnityEngine;

public class musicManager : MonoBehaviour {
	
	public AudioClip NewMusic;
	
	public void Awake () {
	GameObject gameMusic = GameObject.Find ("levelSound");
	
	if (gameMusic.audio.clip != NewMusic) {
		gameMusic.audio.clip = NewMusic;
			gameMusic.audio.Play();
		}
	}
}
