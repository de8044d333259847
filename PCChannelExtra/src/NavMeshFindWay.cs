/*
 * Answers navigation queries on Unity's NavMesh for a given level, and manages runtime nav mesh
 * data, off-mesh links and carving box obstacles. Each query places points at the height from
 * MoveableObject.GetNavHeightByLevel and filters areas with MoveableObject.GetNavByWalkableLevel.
 * Points are checked with SamplePosition, and straight lines are tested with NavMesh.Raycast.
 * FindWay stores its route in the shared static path, so GetPathLenth and GetPathPoint only read
 * meaningful corners after a FindWay call. Added data, links and walls are tracked in linked
 * lists, and the returned handles wrap the list node so each can be removed individually.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.AI;

public static class NavMeshFindWay
{
    /// <summary>
    /// Tolerance for deciding that a raw point already lies on the mesh; start points are tested
    /// with it and are not moved.
    /// </summary>
    public const float preciseSampleRadius = 0.25f;
    /// <summary>
    /// Wider tolerance used to snap a path target onto the mesh.
    /// </summary>
    public const float cellSampleRadius = 0.5f;
    /// <summary>
    /// Distance a blocked point is pulled back from the mesh edge, and the radius used to re-sample
    /// it there.
    /// </summary>
    public const float raycastPrecision = 0.1f;

    /// <summary>
    /// Shared by all FindWay calls; each call overwrites the previous route.
    /// </summary>
    private static NavMeshPath path = new NavMeshPath();
    private static Vector3[] corners;

    private static LinkedList<NavMeshDataInstance> navMeshDataList = new LinkedList<NavMeshDataInstance>();
    private static LinkedList<NavMeshLinkInstance> linkInstanceList = new LinkedList<NavMeshLinkInstance>();
    private static LinkedList<GameObject> obstacleList = new LinkedList<GameObject>();

    private static bool PrecisePointCheck(float x, float z, int level)
    {
        NavMeshHit hit;
        return NavMesh.SamplePosition(new Vector3(x, MoveableObject.GetNavHeightByLevel(level), z), out hit, preciseSampleRadius, MoveableObject.GetNavByWalkableLevel(level));
    }

    private static bool CellPointCheck(float x, float z, int level, out Vector2 pos)
    {
        float posX, posZ;
        // On failure GetWalkablePosByXZ echoes x and z, so pos holds the unsnapped input.
        bool result = GetWalkablePosByXZ(x, z, cellSampleRadius, level, out posX, out posZ);
        pos.x = posX;
        pos.y = posZ;
        return result;
    }

    /// <summary>
    /// 根据碰撞边界与源点，修正一个靠近边界的修正点
    /// </summary>
    private static Vector3 FixPointAtEdge(NavMeshHit sourceHit, Vector3 dir, int level)
    {
        // Only the horizontal direction matters; with y kept, a sloped dir would shorten the
        // horizontal step after normalizing.
        dir.y = 0;
        dir = dir.normalized;

        Vector3 fixPoint = sourceHit.position;
        // Steps back against dir, so the point ends up on the near side of the edge the ray hit.
        fixPoint -= dir * raycastPrecision;

        NavMeshHit fixHit;
        // If no mesh lies within the 0.1 radius, the raw pulled-back point is returned unsnapped.
        if (NavMesh.SamplePosition(fixPoint, out fixHit, raycastPrecision, MoveableObject.GetNavByWalkableLevel(level)))
            return fixHit.position;
        else
            return fixPoint;
    }

    public static bool GetWalkablePosByXZ(float x, float z, float range, int level, out float posX, out float posZ)
    {
        NavMeshHit hit;
        if (!NavMesh.SamplePosition(new Vector3(x, MoveableObject.GetNavHeightByLevel(level), z), out hit, range, MoveableObject.GetNavByWalkableLevel(level)))
        {
            // On failure the outputs fall back to the input, so callers must check the return
            // value.
            posX = x;
            posZ = z;
            return false;
        }

        posX = hit.position.x;
        posZ = hit.position.z;

        return true;
    }

    public static bool FindWay(float startX, float startZ, float endX, float endZ, int level)
    {
        // The start is only validated and never snapped; the end gets the wider 0.5 snap below.
        if (!PrecisePointCheck(startX, startZ, level))
        {
            return false;
        }

        Vector2 fixEnd;
        if (!CellPointCheck(endX, endZ, level, out fixEnd))
        {
            return false;
        }

        float navHeight = MoveableObject.GetNavHeightByLevel(level);
        Vector3 start = new Vector3(startX, navHeight, startZ);
        Vector3 fixEnd3 = UtilU3d.AddY(fixEnd, navHeight);
        // On success the route is in path and can be read with GetPathLenth and GetPathPoint.
        return NavMesh.CalculatePath(start, fixEnd3, MoveableObject.GetNavByWalkableLevel(level), path);
    }

    public static bool IsWayLine(float startX, float startZ, float endX, float endZ, int level)
    {
        if (!PrecisePointCheck(startX, startZ, level) || !PrecisePointCheck(endX, endZ, level))
            return false;

        float navHeight = MoveableObject.GetNavHeightByLevel(level);
        Vector3 start = new Vector3(startX, navHeight, startZ);
        Vector3 end = new Vector3(endX, navHeight, endZ);

        NavMeshHit hit;
        // True when nothing blocks the straight line, meaning the two points are mutually visible
        // on the mesh.
        return !NavMesh.Raycast(start, end, out hit, MoveableObject.GetNavByWalkableLevel(level));
    }


    public static void GetRandomValidByRay(float startX, float startZ, float endX, float endZ, int level, out float posX, out float posZ)
    {
        int walkableMask = MoveableObject.GetNavByWalkableLevel(level);
        float navHeight = MoveableObject.GetNavHeightByLevel(level);
        Vector3 start = new Vector3( startX, navHeight, startZ);
        Vector3 end = new Vector3( endX, navHeight, endZ);

        NavMeshHit hit;

        // If the start is off the mesh, it is moved to just inside where the ray toward end first
        // meets the mesh. If the ray reports no hit, the start is returned unchanged.
        if (!PrecisePointCheck(startX, startZ, level))
        {
            if (!NavMesh.Raycast(start, end, out hit, walkableMask))
            {
                posX = startX;
                posZ = startZ;
                return;
            }
            else
            {
                start = FixPointAtEdge(hit, end - start, level);
            }
        }

        // Same treatment for an off-mesh end, casting back toward start; the fix steps 0.1 from
        // the hit toward start.
        if (start != end && !PrecisePointCheck(endX, endZ, level))
        {
            if (!NavMesh.Raycast(end, start, out hit, walkableMask))
            {
                // This returns the original start coordinates, even when start was moved above.
                posX = startX;
                posZ = startZ;
                return;
            }
            else
            {
                end = FixPointAtEdge(hit, end - start, level);
            }
        }

        // Clamps end to just before the first obstacle, so the lerp below stays on a clear
        // segment.
        if (NavMesh.Raycast(start, end, out hit, walkableMask))
        {
            end = FixPointAtEdge(hit, end - start, level);
        }

        // Picks a uniform point on the segment. For example, start (0,0), end (10,0) blocked at
        // x=6 gives end ≈ (5.9,0); t=0.5 gives about (2.95,0).
        float t = UnityEngine.Random.Range(0.0f, 1.0f);
        end = Vector3.Lerp(start, end, t);
        posX = end.x;
        posZ = end.z;
    }

    public static void GetLineEndXY2(float startX, float startZ, float endX, float endZ, int level, out float posX, out float posZ)
    {
        // An end already on the mesh is returned as is, even if the line to it is blocked.
        if (PrecisePointCheck(endX, endZ, level))
        {
            posX = endX;
            posZ = endZ;
            return;
        }

        float navHeight = MoveableObject.GetNavHeightByLevel(level);
        Vector3 start = new Vector3(startX, navHeight, startZ);
        Vector3 end = new Vector3(endX, navHeight, endZ);
        NavMeshHit hit;
        // Casting from end toward start finds the mesh edge nearest the off-mesh end; with no hit
        // the start is returned.
        if (NavMesh.Raycast(end, start, out hit, MoveableObject.GetNavByWalkableLevel(level)))
        {
            end = FixPointAtEdge(hit, end - start, level);
            posX = end.x;
            posZ = end.z;
        }
        else
        {
            posX = startX;
            posZ = startZ;
        }
    }

    public static void GetLineEndXY(float startX, float startZ, float endX, float endZ, int level, out float x, out float z)
    {
        float navHeight = MoveableObject.GetNavHeightByLevel(level);
        Vector3 start = new Vector3(startX, navHeight, startZ);
        Vector3 end = new Vector3(endX, navHeight, endZ);

        // With the start off the mesh, the start itself is returned and no ray is cast.
        if (!PrecisePointCheck(startX, startZ, level))
        {
            x = startX;
            z = startZ;
            return;
        }

        NavMeshHit hit;
        if (NavMesh.Raycast(start, end, out hit, MoveableObject.GetNavByWalkableLevel(level)))
        {
            end = FixPointAtEdge(hit, end - start, level);
        }

        x = end.x;
        z = end.z;

    }

    public static void GetTargetXY(float startX, float startZ, float endX, float endZ, float range, int level, out float posX, out float posZ, out float targetRange)
    {
        // The arguments are swapped, so the ray runs from end toward start. pos becomes the
        // farthest clear point from end in the direction of start.
        GetLineEndXY(endX, endZ, startX, startZ, level, out posX, out posZ);
        
        float dx = posX - endX;
        float dz = posZ - endZ;
        float distanceSquared = dx * dx + dz * dz;
        // Limits pos to range from end. For example, end (0,0), pos (6,8) at distance 10 and range
        // 5 give pos (3,4) and targetRange 5.
        if (distanceSquared > range * range)
        {
            float distance = Mathf.Sqrt(distanceSquared);
            posX = endX + (dx / distance) * range;
            posZ = endZ + (dz / distance) * range;

            targetRange = range;
        }
        else
        {
            // Within range, targetRange is the actual distance. If end was off the mesh, pos
            // equals end and this is 0.
            targetRange = Vector2.Distance(new Vector2(endX, endZ), new Vector2(posX, posZ));
        }
    }
    
    public static int GetPathLenth()
    {
        // Reads the route from the last FindWay call; index must be below this count.
        corners = path.corners;
        return corners.Length;
    }
    public static void GetPathPoint(int index, out float x, out float z)
    {
        corners = path.corners;
        Vector3 v3 = corners[index];
        x = v3.x;
        z = v3.z;
    }

    public static bool GetRandomPosAround(float x, float z, int min, int max, int level, out float posX, out float posZ)
    {
        // min and max bound the Manhattan distance of the tried offsets. Equal values are
        // rejected, so at least two rings are searched.
        if (min < 0 || max < 0)
        {
            Debug.LogError("[NavMeshFindWay] GetRandomPosAround has a range less than 0!");
            posX = x;
            posZ = z;
            return false;
        }
        if (min >= max)
        {
            Debug.LogError("[NavMeshFindWay] GetRandomPosAround has a larger minDelta than maxDelta!");
            posX = x;
            posZ = z;
            return false;
        }
        int[] deltaRange = new int[max - min + 1];
        for (int i = 0; i < deltaRange.Length; ++i)
        {
            deltaRange[i] = min + i;
        }
        // The ring distances are tried in random order, not nearest first.
        MiscUtilities.Shuffle(deltaRange);
        int[] offset;
        float navHeight = MoveableObject.GetNavHeightByLevel(level);
        int j, m, deltaX, deltaZ;
        Vector3 pos;
        NavMeshHit hit;
        foreach (int delta in deltaRange)
        {
            offset = new int[delta + 1];
            for (j = 0; j <= delta; ++j)
            {
                offset[j] = j;
            }
            // The third argument is offset.Length - 1.
            MiscUtilities.PartialShuffle(offset, delta, offset.Length - 1);
            foreach (int offsetX in offset)
            {
                deltaX = offsetX;
                // offsetX and deltaZ split delta, so |deltaX|+|deltaZ| equals delta. For example,
                // delta 3 with offsetX 1 gives (±1, ±2).
                deltaZ = delta - offsetX;
                if (UnityEngine.Random.Range(0, 100) < 50)
                {
                    deltaX = -deltaX;
                }
                if (UnityEngine.Random.Range(0, 100) < 50)
                {
                    deltaZ = -deltaZ;
                }

                // The four samples below visit every sign combination of (deltaX, deltaZ) in turn.
                // The first mesh point within 0.5 is returned snapped.
                pos = new Vector3( x + deltaX,navHeight, z + deltaZ);
                if (NavMesh.SamplePosition(pos, out hit, 0.5f, MoveableObject.GetNavByWalkableLevel(level)))
                {
                    posX = hit.position.x;
                    posZ = hit.position.z;
                    return true;
                }
                pos.x = x - deltaX;
                if (NavMesh.SamplePosition(pos, out hit, 0.5f, MoveableObject.GetNavByWalkableLevel(level)))
                {
                    posX = hit.position.x;
                    posZ = hit.position.z;
                    return true;
                }
                pos.z = z - deltaZ;
                if (NavMesh.SamplePosition(pos, out hit, 0.5f, MoveableObject.GetNavByWalkableLevel(level)))
                {
                    posX = hit.position.x;
                    posZ = hit.position.z;
                    return true;
                }
                pos.x = x + deltaX;
                if (NavMesh.SamplePosition(pos, out hit, 0.5f, MoveableObject.GetNavByWalkableLevel(level)))
                {
                    posX = hit.position.x;
                    posZ = hit.position.z;
                    return true;
                }
            }
        }
        posX = x;
        posZ = z;
        return false;
    }

    public static bool GetWalkablePosAround(float x, float z, int min, int max, int level, out float posX, out float posZ)
    {
        if (min < 0 || max < 0)
        {
            Debug.LogError("[NavMeshFindWay] GetWalkablePosAround has a range less than 0!");
            posX = x;
            posZ = z;
            return false;
        }
        if (min >= max)
        {
            Debug.LogError("[NavMeshFindWay] GetWalkablePosAround has a larger minDelta than maxDelta!");
            posX = x;
            posZ = z;
            return false;
        }
        float navHeight = MoveableObject.GetNavHeightByLevel(level);
        int delta, j, deltaX, deltaZ;
        Vector3 pos;
        NavMeshHit hit;
        // Unlike GetRandomPosAround this is deterministic: rings go outward from min, and within a
        // ring deltaX rises from 0.
        for (delta = min; delta < max + 1; ++delta)
        {
            for (j = 0; j <= delta; ++j)
            {
                deltaX = j;
                deltaZ = delta - j;
                // The four samples are (+dx,+dz), (-dx,+dz), (-dx,-dz) and (+dx,-dz). For example,
                // with delta 1 and j 0 this is (x,z+1) twice and then (x,z-1) twice.
                pos = new Vector3(x + deltaX, navHeight, z + deltaZ);
              
                    if (NavMesh.SamplePosition(pos, out hit, 0.5f, MoveableObject.GetNavByWalkableLevel(level)))
                    {
                        posX = hit.position.x;
                        posZ = hit.position.z;
                        return true;
                    }
                    pos.x = x - deltaX;
                    if (NavMesh.SamplePosition(pos, out hit, 0.5f, MoveableObject.GetNavByWalkableLevel(level)))
                    {
                        posX = hit.position.x;
                        posZ = hit.position.z;
                        return true;
                    }
                    pos.z = z - deltaZ;
                    if (NavMesh.SamplePosition(pos, out hit, 0.5f, MoveableObject.GetNavByWalkableLevel(level)))
                    {
                        posX = hit.position.x;
                        posZ = hit.position.z;
                        return true;
                    }
                    pos.x = x + deltaX;
                    if (NavMesh.SamplePosition(pos, out hit, 0.5f, MoveableObject.GetNavByWalkableLevel(level)))
                    {
                        posX = hit.position.x;
                        posZ = hit.position.z;
                        return true;
                    }
            }
        }
        posX = x;
        posZ = z;
        return false;
    }

    #region API
    public static void ClearAll()
    {
        // Walls, then links, then mesh data; every list is emptied, so handles issued earlier are
        // no longer in them.
        RemoveAllBlockWall();
        RemoveAllMeshLink();
        RemoveAllNavMeshData();
    }

    /// <summary>
    /// Holding the list node lets the instance be removed without searching navMeshDataList.
    /// </summary>
    public struct NavMeshDataHandle
    {
        public LinkedListNode<NavMeshDataInstance> node;
        public NavMeshDataHandle(LinkedListNode<NavMeshDataInstance> node)
        {
            this.node = node;
        }
    }

    public static NavMeshDataHandle AddNavMeshData(NavMeshData meshData)
    {
        var meshDataInstance = NavMesh.AddNavMeshData(meshData);
        var node = navMeshDataList.AddLast(meshDataInstance);
        return new NavMeshDataHandle(node);
    }

    public static void RemoveNavMeshData(NavMeshDataHandle handle)
    {
        var node = handle.node;
        if (node.Value.valid)
        {
            node.Value.Remove();
        }
        // LinkedList.Remove(node) throws InvalidOperationException when the node is not in this
        // list, for example after RemoveAllNavMeshData.
        navMeshDataList.Remove(node);
    }

    public static void RemoveAllNavMeshData()
    {
        foreach (var item in navMeshDataList)
        {
            if (item.valid)
            {
                item.Remove();
            }
        }
        navMeshDataList.Clear();
    }

    public struct NavLinkHandle
    {
        public LinkedListNode<NavMeshLinkInstance> node;
        public NavLinkHandle(LinkedListNode<NavMeshLinkInstance> node)
        {
            this.node = node;
        }
    }
    
    public static NavLinkHandle AddNavMeshLink(NavMeshLinkData linkData)
    {
        Vector3 startPos = linkData.startPosition;
        Vector3 endPos = linkData.endPosition;
        // Both link endpoints are forced to the level-0 nav height, whatever y the caller gave.
        float navHeight = MoveableObject.GetNavHeightByLevel(0);
        startPos.y = navHeight;
        endPos.y = navHeight;
        linkData.startPosition = startPos;
        linkData.endPosition = endPos;
        var linkInstance = NavMesh.AddLink(linkData);
        var node = linkInstanceList.AddLast(linkInstance);
        return new NavLinkHandle(node);
    }

    public static void RemoveMeshLink(NavLinkHandle handle)
    {
        var node = handle.node;
        // Membership is checked by value first, so a handle whose link is already gone is ignored
        // instead of throwing.
        if (linkInstanceList.Contains(node.Value))
        {
            linkInstanceList.Remove(node);
            var instance = node.Value;
            if (instance.valid)
            {
                instance.Remove();
            }
        }
    }

    public static void RemoveAllMeshLink()
    {
        foreach (var item in linkInstanceList)
        {
            if (item.valid)
            {
                item.Remove();
            }
        }
        linkInstanceList.Clear();
    }

    [LuaInterface.NoToLua]
    public static int GetCellTypeByCollider(Collider collider)
    {
        NavColliderType type = collider.GetComponent<NavColliderType>();
        // Colliders without a NavColliderType component count as type 1.
        if (!type)
            return 1;

        return (int)type.cellType;
    }


    public static int GetCellType(float x, float z)
    {
        // Casts down from y 10000 over 20000 units, so colliders between y 10000 and -10000 are
        // found. Returns 0 when nothing is hit.
        Vector3 pos = new Vector3(x, 10000, z);
        Ray ray = new Ray(pos, Vector3.down);
        int mask = MoveableObject.GetMaskByWalkableLevel(-2);
        RaycastHit hitInfo;
        if (Physics.Raycast(ray, out hitInfo, 20000, mask))
        {
            return GetCellTypeByCollider(hitInfo.collider);
        }
        return 0;
    }

    public struct NavObstacleHandle
    {
        public LinkedListNode<GameObject> node;
        public NavObstacleHandle(LinkedListNode<GameObject> node)
        {
            this.node = node;
        }
    }

    public static NavObstacleHandle SetBlockWall(float minX, float minZ, float maxX, float maxZ)
    {
        float navHeight = MoveableObject.GetNavHeightByLevel(0);
        // The midpoint and Abs make the result independent of argument order. For example, minX 6
        // and maxX 2 still give centre x 4 and width 4.
        Vector3 center = new Vector3((minX + maxX) * 0.5f, navHeight, (minZ + maxZ) * 0.5f);
        Vector3 size = new Vector3(Mathf.Abs(maxX - minX), 100.0f, Mathf.Abs(maxZ - minZ));
        GameObject gob = new GameObject("Dynamic_NavObstacle");
        gob.transform.localPosition = center;
        NavMeshObstacle obstacle = gob.AddComponent<NavMeshObstacle>();
        obstacle.center = Vector3.zero;
        obstacle.size = size;
        // With carving on, the box cuts a hole in the nav mesh; its 100-unit height is centred on
        // the level-0 nav height.
        obstacle.carving = true;
        obstacle.shape = NavMeshObstacleShape.Box;
        var node = obstacleList.AddLast(gob);
        NavObstacleHandle handle = new NavObstacleHandle(node);
        return handle;
    }

    public static void RemoveBlockWall(NavObstacleHandle handle)
    {
        var node = handle.node;
        // Throws InvalidOperationException if the node is not in obstacleList, as with
        // RemoveNavMeshData.
        obstacleList.Remove(node);
        if (node.Value != null)
        {
            // GameObject.Destroy is deferred to the end of the frame, so the carve can persist
            // until then.
            GameObject.Destroy(node.Value);
        }
    }

    public static void RemoveAllBlockWall()
    {
        foreach (var item in obstacleList)
        {
            if (item)
            {
                GameObject.Destroy(item);
            }
        }
        obstacleList.Clear();
    }

    #endregion
}
