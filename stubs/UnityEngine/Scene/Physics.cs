// Stand-in for Unity's physics queries: colliders are axis-aligned boxes and Physics.Raycast tests their bounds.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Collider : Component
    {
        internal static readonly List<Collider> all = new List<Collider>();
        public Collider() { all.Add(this); }
        public bool enabled { get; set; } = true;
        public virtual Bounds bounds => new Bounds(transform.position, Vector3.zero);
    }

    public class BoxCollider : Collider
    {
        public Vector3 center { get; set; }
        public Vector3 size { get; set; } = Vector3.one;
        public override Bounds bounds
        {
            get
            {
                Vector3 s = transform.lossyScale;
                return new Bounds(transform.position + center, new Vector3(Mathf.Abs(size.x * s.x), Mathf.Abs(size.y * s.y), Mathf.Abs(size.z * s.z)));
            }
        }
    }

    public class CapsuleCollider : Collider
    {
        public Vector3 center { get; set; }
        public float radius { get; set; } = 0.5f;
        public float height { get; set; } = 2f;
        /// <summary>
        /// The capsule is always upright and unscaled here, while Unity's bounds follow its
        /// direction axis and the transform scale.
        /// </summary>
        public override Bounds bounds => new Bounds(transform.position + center, new Vector3(radius * 2f, Mathf.Max(height, radius * 2f), radius * 2f));
    }

    public static class Physics
    {
        public const int DefaultRaycastLayers = -5;
        public const int AllLayers = -1;

        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            return Raycast(new Ray(origin, direction), out hitInfo, maxDistance, layerMask);
        }

        // Nearest enabled, active collider on a layer in layerMask whose bounds the ray enters within maxDistance.
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            hitInfo = default(RaycastHit);
            Collider best = null;
            float bestDistance = maxDistance;
            Collider.all.RemoveAll(c => c == null);
            foreach (var c in Collider.all)
            {
                if (!c.enabled || !c.gameObject.activeInHierarchy || (layerMask & (1 << c.gameObject.layer)) == 0)
                    continue;
                float distance;
                // Only the axis-aligned bounds are tested, so a rotated box or a capsule's rounded
                // ends count as solid wherever their bounds reach, unlike in Unity.
                if (c.bounds.IntersectRay(ray, out distance) && distance <= bestDistance)
                {
                    best = c;
                    bestDistance = distance;
                }
            }
            if (best == null)
                return false;
            hitInfo.point = ray.origin + ray.direction * bestDistance;
            hitInfo.distance = bestDistance;
            hitInfo.collider = best;
            return true;
        }
    }
}
