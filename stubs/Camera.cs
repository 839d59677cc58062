// Stand-in for Unity 4's Camera: its projection (orthographic or perspective) from screen and
// viewport points to the world, by the camera's own position and rotation. Nothing is rendered.
using System;

namespace UnityEngine
{
    public enum TransparencySortMode
    {
        Default,
        Perspective,
        Orthographic
    }

    public class Camera : Behaviour
    {
        // The first camera on an active object tagged "MainCamera".
        public static Camera main => Array.Find(GameObject.FindGameObjectsWithTag("MainCamera"), g => g.camera != null)?.camera;

        // The camera that is drawing now; the host sets it for the editor's gizmo pass.
        public static Camera current { get; set; }

        public bool orthographic { get; set; }
        public float orthographicSize { get; set; } = 5f;
        public float fieldOfView { get; set; } = 60f;
        public TransparencySortMode transparencySortMode { get; set; }

        // The screen size in pixels, set by the host.
        public int pixelWidth { get; set; } = 960;
        public int pixelHeight { get; set; } = 640;

        // z is the distance in front of the camera.
        public Vector3 ViewportToWorldPoint(Vector3 position)
        {
            var halfHeight = orthographic ? orthographicSize : position.z * (float)Math.Tan(fieldOfView * Math.PI / 360);
            var halfWidth = halfHeight * pixelWidth / pixelHeight;
            var local = new Vector3((2 * position.x - 1) * halfWidth, (2 * position.y - 1) * halfHeight, position.z);
            return transform.position + transform.rotation * local;
        }

        public Vector3 ScreenToWorldPoint(Vector3 position) =>
            ViewportToWorldPoint(new Vector3(position.x / pixelWidth, position.y / pixelHeight, position.z));

        public Ray ScreenPointToRay(Vector3 position)
        {
            var origin = ScreenToWorldPoint(new Vector3(position.x, position.y, 0));
            return new Ray(origin, ScreenToWorldPoint(new Vector3(position.x, position.y, 1)) - origin);
        }
    }
}
