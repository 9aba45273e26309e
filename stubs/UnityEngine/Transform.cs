// Stand-in for the Unity engine: place and hierarchy of a scene object. Positions are plain world
// positions, without rotation or scale between parent and child.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        internal readonly List<Transform> Children = new List<Transform>();

        public Transform parent { get; private set; }

        public Vector3 position { get; set; }

        public Vector3 localScale { get; set; } = Vector3.one;

        public void SetParent(Transform newParent)
        {
            if (parent != null)
            {
                parent.Children.Remove(this);
            }
            parent = newParent;
            if (newParent != null)
            {
                newParent.Children.Add(this);
            }
        }

        public Vector3 InverseTransformPoint(Vector3 point)
        {
            return point - position;
        }
    }
}
