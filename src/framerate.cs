/*
 * Caps the application at 30 frames per second when the object awakes.
 */
using UnityEngine;

[System.Serializable]
public class framerate : UnityEngine.MonoBehaviour
{

    void Awake()
    {
        Application.targetFrameRate = 30;
    }
}
