// Stand-in for the Unity engine: 2D point raycasts against box colliders.
using System;
using System.Linq;

namespace UnityEngine
{
    public class Collider2D : Behaviour
    {
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1);
        public Vector2 offset;

        internal bool Contains(Vector2 point)
        {
            Vector3 centre = transform.position;
            return Math.Abs(point.x - centre.x - offset.x) <= size.x / 2 && Math.Abs(point.y - centre.y - offset.y) <= size.y / 2;
        }
    }

    public struct RaycastHit2D
    {
        public Collider2D collider;

        public Transform transform
        {
            get { return collider == null ? null : collider.transform; }
        }
    }

    public static class Physics2D
    {
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction)
        {
            // Ignores direction and returns only an enabled box containing origin, unlike Unity,
            // which casts along direction.
            BoxCollider2D box = Engine.All().Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<BoxCollider2D>()).FirstOrDefault(b => b.enabled && b.Contains(origin));
            return new RaycastHit2D { collider = box };
        }
    }
}
