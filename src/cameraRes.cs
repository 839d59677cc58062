/*
 * At start, applies FOV and size to the main camera's field of view and orthographic size when the
 * device reports any iPad generation, including iPad mini and unknown iPads; other devices keep
 * the camera's own values.
 */
using System;
using UnityEngine;

[Serializable]
public class cameraRes : MonoBehaviour
{
    public float FOV;

    public float size;

    public cameraRes()
    {
        FOV = 48;
        size = 5.05f;
    }

    public virtual void Start()
    {
        if (
            iPhoneSettings.generation == iPhoneGeneration.iPad1Gen
            || iPhoneSettings.generation == iPhoneGeneration.iPad2Gen
            || iPhoneSettings.generation == iPhoneGeneration.iPad3Gen
            || iPhoneSettings.generation == iPhoneGeneration.iPad4Gen
            || iPhoneSettings.generation == iPhoneGeneration.iPadMini1Gen
            || iPhoneSettings.generation == iPhoneGeneration.iPadUnknown
        )
        {
            Camera.main.fieldOfView = FOV;
            Camera.main.orthographicSize = size;
        }
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}
