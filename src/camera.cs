/*
 * Sets the attached Camera to sort transparent objects orthographically when awoken, in edit mode
 * too.
 */
using UnityEngine;

[System.Serializable]
[RequireComponent(typeof(Camera))]
[ExecuteInEditMode()]
public class camera : MonoBehaviour {
    public camera() {
    }
    public void Awake() {
        // Sorts transparent objects by depth along the view direction, not by distance from the
        // camera.
        this.camera.transparencySortMode = TransparencySortMode.Orthographic;
    }
}
