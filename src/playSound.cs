/*
 * Plays the attached audio on a mouse click, but only when the stored sound preference is 1.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class playSound : UnityEngine.MonoBehaviour
{
    public int sound;

    void Start () {
	
        sound= PlayerPrefs.GetInt("sound");
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}


    IEnumerator OnMouseDown()
    {
        yield return new WaitForSeconds(0.01F);

        // Reads the preference again on each click, so changes made after start take effect.
        sound = PlayerPrefs.GetInt("sound");

        if (sound == 1)
         audio.Play();
         
     
     }
}
