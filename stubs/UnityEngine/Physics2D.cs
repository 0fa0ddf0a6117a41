// Stand-in for the Unity engine's 2D physics: circle colliders (radius times the object's x scale),
// RaycastAll at a point, OverlapCircleAll, and the trigger checks after each fixed step.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Collider2D : Behaviour
    {
        internal virtual float WorldRadius => 0f;

        internal Vector2 Center => transform.position;

        internal bool Overlaps(Collider2D other) => Vector3.Distance(Center, other.Center) <= WorldRadius + other.WorldRadius;
    }

    public class CircleCollider2D : Collider2D
    {
        public float radius = 0.5f;

        internal override float WorldRadius => radius * Math.Abs(transform.localScale.x);
    }

    public struct RaycastHit2D
    {
        public Collider2D collider;

        public Transform transform => collider?.transform;
    }

    public static class Physics2D
    {
        /// <summary>Every active collider under the point (the game casts with no direction).</summary>
        public static RaycastHit2D[] RaycastAll(Vector2 origin, Vector2 direction, float distance)
        {
            var hits = new List<RaycastHit2D>();
            foreach (Collider2D c in Engine.Live<Collider2D>())
                if (Vector3.Distance(origin, c.Center) <= c.WorldRadius) hits.Add(new RaycastHit2D { collider = c });
            return hits.ToArray();
        }

        public static Collider2D[] OverlapCircleAll(Vector2 point, float radius)
        {
            return Engine.Live<Collider2D>().FindAll(c => Vector3.Distance(point, c.Center) <= radius + c.WorldRadius).ToArray();
        }

        internal static void Simulate() => Engine.UpdateContacts(Engine.Live<Collider2D>());
    }
}
