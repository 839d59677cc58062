/*
 * Syncs the attached audio's mute state each frame with the stored music preference.
 */
using UnityEngine;

[System.Serializable]
public class playMusic : UnityEngine.MonoBehaviour
{
    public int music = 0;

    void Start()
    {
        music = PlayerPrefs.GetInt("music");
    }

    void Update()
    {

        music = PlayerPrefs.GetInt("music");

        // A missing key reads as 0 and mutes; values other than 0 or 1 leave mute unchanged.
        if (music == 0)
            audio.mute = true;

        if (music == 1)
            audio.mute = false;

    }
}
