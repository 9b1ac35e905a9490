// Stand-in for the Unity engine: Transform, a real hierarchy of local and world placements.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        Transform m_parent;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = Vector3.one;

        // Keeps the world position and rotation, as in Unity.
        public Transform parent
        {
            get { return m_parent; }
            // Unity also changes localScale so the world scale stays the same. This stub leaves
            // localScale as it was, so a child under a scaled parent changes size.
            set
            {
                Vector3 p = position;
                Quaternion r = rotation;
                m_parent?.children.Remove(this);
                m_parent = value;
                value?.children.Add(this);
                position = p;
                rotation = r;
                PlayerLoop.Refresh(gameObject);
            }
        }

        public Vector3 position
        {
            get { return m_parent == null ? localPosition : m_parent.localToWorldMatrix.MultiplyPoint(localPosition); }
            set { localPosition = m_parent == null ? value : m_parent.worldToLocalMatrix.MultiplyPoint(value); }
        }

        public Quaternion rotation
        {
            get { return m_parent == null ? localRotation : m_parent.rotation * localRotation; }
            set { localRotation = m_parent == null ? value : Quaternion.Inverse(m_parent.rotation) * value; }
        }

        public Vector3 eulerAngles { get { return rotation.eulerAngles; } }
        public Vector3 forward { get { return rotation * Vector3.forward; } }
        public Vector3 up { get { return rotation * Vector3.up; } }

        public Matrix4x4 localToWorldMatrix
        {
            get
            {
                Matrix4x4 local = Matrix4x4.TRS(localPosition, localRotation, localScale);
                return m_parent == null ? local : m_parent.localToWorldMatrix * local;
            }
        }

        public Matrix4x4 worldToLocalMatrix
        {
            get
            {
                Vector3 inverseScale = new Vector3(1f / localScale.x, 1f / localScale.y, 1f / localScale.z);
                Matrix4x4 local = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, inverseScale)
                    * Matrix4x4.TRS(Vector3.zero, Quaternion.Inverse(localRotation), Vector3.one)
                    * Matrix4x4.TRS(-localPosition, Quaternion.identity, Vector3.one);
                return m_parent == null ? local : local * m_parent.worldToLocalMatrix;
            }
        }

        // In the object's own space.
        public void Rotate(Vector3 eulers) { localRotation = localRotation * Quaternion.Euler(eulers); }
        public void Translate(Vector3 translation) { position += rotation * translation; }

        public void LookAt(Transform target)
        {
            Vector3 direction = target.position - position;
            if (direction.sqrMagnitude > 0f) rotation = Quaternion.LookRotation(direction, Vector3.up);
        }
    }
}
