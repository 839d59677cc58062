// Stand-in for Unity 4's physics types. A Collider is the box of its object's position and scale,
// and raycasts test those boxes. Nothing integrates velocity and nothing detects contacts: the host
// sends contacts with GameObject.SendMessage, as physics would.
using System;

namespace UnityEngine
{
    public class Collider : Component
    {
        public bool enabled { get; set; } = true;

        public bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = default;
            var center = transform.position;
            var size = transform.lossyScale;
            float near = float.NegativeInfinity, far = float.PositiveInfinity;
            var normal = Vector3.zero;
            for (var axis = 0; axis < 3; axis++)
            {
                float origin = ray.origin[axis], direction = ray.direction[axis];
                float low = center[axis] - Math.Abs(size[axis]) / 2, high = center[axis] + Math.Abs(size[axis]) / 2;
                if (direction == 0)
                {
                    if (origin < low || origin > high) return false;
                    continue;
                }
                var enter = ((direction > 0 ? low : high) - origin) / direction;
                var exit = ((direction > 0 ? high : low) - origin) / direction;
                if (enter > near)
                {
                    near = enter;
                    normal = new Vector3(axis == 0 ? -Math.Sign(direction) : 0, axis == 1 ? -Math.Sign(direction) : 0, axis == 2 ? -Math.Sign(direction) : 0);
                }
                far = Math.Min(far, exit);
            }
            if (near > far || near < 0 || near > maxDistance) return false;
            hitInfo = new RaycastHit { point = ray.origin + ray.direction * near, normal = normal, collider = this, distance = near };
            return true;
        }
    }

    public struct RaycastHit
    {
        public Vector3 point { get; set; }
        public Vector3 normal { get; internal set; }
        public Collider collider { get; internal set; }
        public float distance { get; internal set; }
    }

    public static class Physics
    {
        // The nearest enabled collider of an active object along the ray.
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance)
        {
            hitInfo = default;
            var found = false;
            foreach (var gameObject in GameObject.all.ToArray())
            {
                var collider = gameObject.collider;
                if (gameObject.activeInHierarchy && collider != null && collider.enabled
                    && collider.Raycast(ray, out var hit, distance) && (!found || hit.distance < hitInfo.distance))
                {
                    hitInfo = hit;
                    found = true;
                }
            }
            return found;
        }
    }

    public class Collision
    {
        // Made by the host for a contact, as physics would report it.
        public Collision(GameObject gameObject, params ContactPoint[] contacts)
        {
            this.gameObject = gameObject;
            this.contacts = contacts;
        }

        public GameObject gameObject { get; }
        public ContactPoint[] contacts { get; }
    }

    public struct ContactPoint
    {
        public ContactPoint(Vector3 point, Vector3 normal)
        {
            this.point = point;
            this.normal = normal;
        }

        public Vector3 point { get; }
        public Vector3 normal { get; }
    }

    public enum ForceMode
    {
        Impulse
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity { get; set; }
        public bool useGravity { get; set; } = true;
        public bool freezeRotation { get; set; }

        public Vector3 position { get => transform.position; set => transform.position = value; }

        public void MovePosition(Vector3 position) => transform.position = position;

        // An impulse on a body of mass 1 adds the force to the velocity.
        public void AddForce(Vector3 force, ForceMode mode) => velocity += force;

        // A sleeping body stands still.
        public void Sleep() => velocity = Vector3.zero;
    }

    public class SpringJoint : Component
    {
    }
}
