// Stand-in for Unity 4's Transform: local position, rotation and scale, a parent, and the world
// position and rotation through the parents, as the engine computes them.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Holds local position, rotation and scale and a parent, and composes them up the parent chain
    /// into world position, rotation and scale.
    /// </summary>
    public class Transform : Component
    {
        Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();

        public Vector3 localPosition { get; set; }
        public Quaternion localRotation { get; set; } = Quaternion.identity;
        public Vector3 localScale { get; set; } = Vector3.one;

        // Setting the parent keeps the world position and rotation.
        public Transform parent
        {
            get => parentTransform;
            // Local scale is left as it was, unlike Unity, which also adjusts it so the world
            // scale stays.
            set
            {
                var worldPosition = position;
                var worldRotation = rotation;
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
                position = worldPosition;
                rotation = worldRotation;
            }
        }

        public Vector3 position
        {
            get => parent == null ? localPosition : parent.TransformPoint(localPosition);
            set => localPosition = parent == null ? value : parent.InverseTransformPoint(value);
        }

        public Quaternion rotation
        {
            get => parent == null ? localRotation : parent.rotation * localRotation;
            set => localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value;
        }

        internal Vector3 lossyScale => parent == null ? localScale : Multiply(parent.lossyScale, localScale);

        public void Translate(Vector3 translation) => position += rotation * translation;

        public void Rotate(Vector3 eulerAngles) =>
            localRotation *= Quaternion.Euler(eulerAngles.x, eulerAngles.y, eulerAngles.z);

        public Vector3 TransformDirection(Vector3 direction) => rotation * direction;

        internal Vector3 TransformPoint(Vector3 point)
        {
            var inParent = localPosition + localRotation * Multiply(localScale, point);
            return parent == null ? inParent : parent.TransformPoint(inParent);
        }

        public Vector3 InverseTransformPoint(Vector3 point)
        {
            var inParent = parent == null ? point : parent.InverseTransformPoint(point);
            var unscaled = Quaternion.Inverse(localRotation) * (inParent - localPosition);
            return new Vector3(unscaled.x / localScale.x, unscaled.y / localScale.y, unscaled.z / localScale.z);
        }

        static Vector3 Multiply(Vector3 a, Vector3 b) => new Vector3(a.x * b.x, a.y * b.y, a.z * b.z);
    }
}
