// Stand-in for UnityEngine.AI: nav mesh data are flat walkable boxes, carving obstacles cut them, paths are straight lines.
using System.Collections.Generic;

namespace UnityEngine.AI
{
    public enum NavMeshPathStatus { PathComplete = 0, PathPartial = 1, PathInvalid = 2 }
    public enum NavMeshObstacleShape { Capsule = 0, Box = 1 }

    public struct NavMeshHit
    {
        public Vector3 position;
        public float distance;
        public int mask;
        public bool hit;
    }

    public sealed class NavMeshPath
    {
        internal Vector3[] m_Corners = new Vector3[0];
        public Vector3[] corners => (Vector3[])m_Corners.Clone();
        public NavMeshPathStatus status { get; internal set; } = NavMeshPathStatus.PathInvalid;
    }

    // A walkable surface: the top face of sourceBounds, in one area.
    public sealed class NavMeshData : Object
    {
        public Bounds sourceBounds { get; set; }
        public int area { get; set; }
    }

    public struct NavMeshDataInstance
    {
        internal NavMeshData data;
        public bool valid => data != null && NavMesh.datas.Contains(data);
        public void Remove() { NavMesh.datas.Remove(data); }
    }

    public struct NavMeshLinkData
    {
        public Vector3 startPosition;
        public Vector3 endPosition;
        public float costModifier;
        public bool bidirectional;
        public float width;
        public int area;
        public int agentTypeID;
    }

    public struct NavMeshLinkInstance
    {
        internal int id;
        public bool valid => id != 0 && NavMesh.links.ContainsKey(id);
        public void Remove() { NavMesh.links.Remove(id); }
    }

    public sealed class NavMeshObstacle : Behaviour
    {
        internal static readonly List<NavMeshObstacle> all = new List<NavMeshObstacle>();
        public NavMeshObstacle() { all.Add(this); }
        public Vector3 center { get; set; }
        public Vector3 size { get; set; } = Vector3.one;
        public bool carving { get; set; }
        public NavMeshObstacleShape shape { get; set; } = NavMeshObstacleShape.Capsule;
        /// <summary>
        /// A box footprint that ignores rotation and scale and is used for Capsule shapes too,
        /// while Unity carves a capsule obstacle as a round shape.
        /// </summary>
        internal Bounds worldBounds => new Bounds(transform.position + center, size);
    }

    public static class NavMesh
    {
        public const int AllAreas = -1;
        internal static readonly List<NavMeshData> datas = new List<NavMeshData>();
        internal static readonly Dictionary<int, NavMeshLinkData> links = new Dictionary<int, NavMeshLinkData>();
        static int nextLinkId;
        static readonly string[] areaNames = { "Walkable", "Not Walkable", "Jump" };

        public static int GetAreaFromName(string areaName) => System.Array.IndexOf(areaNames, areaName);

        public static NavMeshDataInstance AddNavMeshData(NavMeshData data)
        {
            if (data != null && !datas.Contains(data))
                datas.Add(data);
            return new NavMeshDataInstance { data = data };
        }

        public static NavMeshLinkInstance AddLink(NavMeshLinkData link)
        {
            // Links are only stored; Raycast and CalculatePath never cross them, whereas Unity's
            // pathfinding can use a link to join two surfaces.
            links[++nextLinkId] = link;
            return new NavMeshLinkInstance { id = nextLinkId };
        }

        static bool Carved(Vector3 p)
        {
            NavMeshObstacle.all.RemoveAll(o => o == null);
            foreach (var o in NavMeshObstacle.all)
            {
                if (!o.carving || !o.enabled || !o.gameObject.activeInHierarchy) continue;
                Bounds b = o.worldBounds;
                if (p.x >= b.min.x && p.x <= b.max.x && p.z >= b.min.z && p.z <= b.max.z) return true;
            }
            return false;
        }

        // Nearest point on a walkable surface in areaMask within maxDistance of sourcePosition.
        public static bool SamplePosition(Vector3 sourcePosition, out NavMeshHit hit, float maxDistance, int areaMask)
        {
            hit = default(NavMeshHit);
            float best = float.MaxValue;
            foreach (var d in datas)
            {
                if ((areaMask & (1 << d.area)) == 0) continue;
                Bounds b = d.sourceBounds;
                Vector3 p = new Vector3(Mathf.Clamp(sourcePosition.x, b.min.x, b.max.x), b.max.y, Mathf.Clamp(sourcePosition.z, b.min.z, b.max.z));
                float dist = Vector3.Distance(p, sourcePosition);
                if (dist <= maxDistance && dist < best && !Carved(p))
                {
                    best = dist;
                    hit.position = p;
                    hit.distance = dist;
                    hit.mask = 1 << d.area;
                    hit.hit = true;
                }
            }
            return hit.hit;
        }

        // A point counts as on the mesh when a surface lies straight below or above it.
        static bool SampleColumn(Vector3 p, int areaMask, out NavMeshHit hit)
        {
            hit = default(NavMeshHit);
            foreach (var d in datas)
            {
                if ((areaMask & (1 << d.area)) == 0) continue;
                Bounds b = d.sourceBounds;
                if (p.x >= b.min.x && p.x <= b.max.x && p.z >= b.min.z && p.z <= b.max.z && !Carved(p))
                {
                    hit.position = new Vector3(p.x, b.max.y, p.z);
                    hit.distance = Mathf.Abs(p.y - b.max.y);
                    hit.mask = 1 << d.area;
                    hit.hit = true;
                    return true;
                }
            }
            return false;
        }

        // True when the straight line leaves the walkable surface; hit holds the last walkable point.
        public static bool Raycast(Vector3 sourcePosition, Vector3 targetPosition, out NavMeshHit hit, int areaMask)
        {
            const float step = 0.05f;
            NavMeshHit h;
            hit = default(NavMeshHit);
            Vector3 last = sourcePosition;
            float length = Vector3.Distance(sourcePosition, targetPosition);
            int n = Mathf.Max(1, Mathf.CeilToInt(length / step));
            for (int i = 0; i <= n; i++)
            {
                Vector3 p = Vector3.Lerp(sourcePosition, targetPosition, (float)i / n);
                if (!SampleColumn(p, areaMask, out h))
                {
                    hit.position = last;
                    hit.distance = Vector3.Distance(sourcePosition, last);
                    hit.hit = true;
                    return true;
                }
                last = h.position;
            }
            hit.position = last;
            hit.distance = length;
            return false;
        }

        /// <summary>
        /// No route is searched here. A blocked straight line gives a two-corner PathPartial that
        /// ends at the last walkable point, where Unity would look for a path around the gap.
        /// </summary>
        public static bool CalculatePath(Vector3 sourcePosition, Vector3 targetPosition, int areaMask, NavMeshPath path)
        {
            NavMeshHit start, end;
            if (!SampleColumn(sourcePosition, areaMask, out start) || !SampleColumn(targetPosition, areaMask, out end))
            {
                path.m_Corners = new Vector3[0];
                path.status = NavMeshPathStatus.PathInvalid;
                return false;
            }
            NavMeshHit blocked;
            if (Raycast(start.position, end.position, out blocked, areaMask))
            {
                path.m_Corners = new[] { start.position, blocked.position };
                path.status = NavMeshPathStatus.PathPartial;
            }
            else
            {
                path.m_Corners = new[] { start.position, end.position };
                path.status = NavMeshPathStatus.PathComplete;
            }
            return true;
        }
    }
}
