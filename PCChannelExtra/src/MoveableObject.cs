/*
 * Moves an actor each frame from Update: first any pending turn, then either a qinggong jump or a
 * walk toward a target followed by snapping onto the ground. A jump flies as a projectile under a
 * gravity derived from its height and time. Walks and jumps ask a static logic map, set through
 * SetGridFindWay and SetLogicMap, whether a cell is blocked. Ground heights come from downward
 * raycasts that stack every walkable surface over a point, and a level number picks one counting
 * from the lowest. Results go out through the move, rotate, water and jump-state callbacks.
 */
using System;
using UnityEngine;
using UnityEngine.AI;

/// <summary>
/// Moves and turns an actor over the ground of its walkable level, keeps it on the ground or on
/// water, consults the logic map for blocked cells and runs qinggong jumps.
/// </summary>
public class MoveableObject : MonoBehaviour
{
    /// <summary>
    /// The nav mesh of every walkable level is baked flat at its own height.
    /// </summary>
    public static float[] _levelToNavHeight = { 0f, 100f, 200f, 300f };

    /// <summary>
    /// Cell values of the logic map.
    /// </summary>
    private enum CellType
    {
        Block = 0,
        Walkable = 1,
        Safety = 2,
        ObstacleWay = 3,
        Water = 4,
        WaterRipple = 5,
        HighArea = 6,
        SafetyAttackArea = 7,
    }

    // Move and rotate callback codes.
    private const int Arrived = 0;
    private const int Blocked = 1;
    // Ground surfaces closer than this above the actor are stepped onto.
    private const float StepHeight = 0.5f;
    /// <summary>
    /// At most this many stacked surfaces over one point are found; lower ones are ignored.
    /// </summary>
    private const int MaxLevels = 8;

    private static GridFindWay gridFindWay;
    /// <summary>
    /// Shared by every actor; with a grid set but no SetLogicMap call the width is 0 and every cell
    /// reads as Block.
    /// </summary>
    private static int mapOriginX, mapOriginZ, mapWidth, mapHeight;

    /// <summary>
    /// Lets walks and jumps cross blocked cells; see CanPass.
    /// </summary>
    public bool isWalkFree;
    public bool enableQingGong = true;
    public bool checkBuilding;
    public float JumpHorizonSpeed = 5f;
    public bool IsFly;
    public bool CheckWater;
    public float WaterHeight;
    public bool IsLimitHeight;
    public float LimitHeight;

    /// <summary>
    /// Added to the transform on top of the actor's place; ground, moves and cell checks all use
    /// the place.
    /// </summary>
    private Vector3 offset;
    private int groundLevel;
    private bool raycastOptimize;
    private bool keepGroundH = true;
    /// <summary>
    /// NaN never compares equal, so the first GroundHeight call always raycasts; SetGroundLevel
    /// puts NaN back to force a new raycast.
    /// </summary>
    private Vector2 lastRaycastXZ = new Vector2(float.NaN, float.NaN);
    private float lastGroundY;

    private bool moving;
    private Vector3 moveTarget;
    private float moveSpeed;
    private bool rotating;
    private Quaternion rotateTarget;
    private float rotateSpeed;

    /// <summary>
    /// Not null exactly while a jump is in flight; Update uses it to choose flying over walking.
    /// </summary>
    private ActorQingGongObject qinggong;
    private QingGongState state = QingGongState.None;
    private Vector3 velocity;
    private float gravity;
    private float gravityMultiplier = 1f;
    private float drag;
    private bool hasQingGongTarget;
    private Vector3 qinggongTarget;
    private bool inWater;

    private Action<int> moveCallback;
    private Action<int> rotateCallback;
    private Action<bool> enterWaterCallback;
    private Action<QingGongState> stateChangeCallback;

    public int gridType
    {
        get
        {
            Vector3 pos = Position;
            return GetCellType(pos.x, pos.z);
        }
    }

    public bool IsOnGround
    {
        get { return qinggong == null; }
    }

    /// <summary>
    /// The actor's place without the visual offset.
    /// </summary>
    private Vector3 Position
    {
        get { return transform.position - offset; }
        set { transform.position = value + offset; }
    }

    /// <summary>
    /// Dropping the offset keeps the actor's place and moves the transform back by the old offset.
    /// </summary>
    public void Reset()
    {
        moving = false;
        rotating = false;
        qinggong = null;
        state = QingGongState.None;
        velocity = Vector3.zero;
        hasQingGongTarget = false;
        gravityMultiplier = 1f;
        drag = 0f;
        inWater = false;
        moveCallback = null;
        rotateCallback = null;
        enterWaterCallback = null;
        stateChangeCallback = null;
        IsLimitHeight = false;
        Vector3 pos = Position;
        offset = Vector3.zero;
        Position = pos;
    }

    public void SetIsRaycastOptimize(bool value)
    {
        raycastOptimize = value;
    }

    /// <summary>
    /// Level 0 is the lowest surface; this level is used only while checkBuilding is off.
    /// </summary>
    public void SetGroundLevel(int level)
    {
        groundLevel = level;
        lastRaycastXZ = new Vector2(float.NaN, float.NaN);
    }

    public void SetIsKeepGroundH(bool value)
    {
        keepGroundH = value;
    }

    public void SetRotateCallback(Action<int> callback)
    {
        rotateCallback = callback;
    }

    public void SetMoveCallback(Action<int> callback)
    {
        moveCallback = callback;
    }

    public void SetEnterWaterCallBack(Action<bool> callback)
    {
        enterWaterCallback = callback;
    }

    public void SetStateChangeCallBack(Action<QingGongState> callback)
    {
        stateChangeCallback = callback;
    }

    /// <summary>
    /// Keeps the place and shifts only the transform; e.g. place (0,0,0) with offset (0,1,0) puts
    /// the transform at y 1.
    /// </summary>
    public void SetOffset(Vector3 value)
    {
        Vector3 pos = Position;
        offset = value;
        Position = pos;
    }

    public float GetOffsetY()
    {
        return offset.y;
    }

    public Vector3 GetOffset()
    {
        return offset;
    }

    public void SetPosition(Vector3 pos)
    {
        Position = pos;
    }

    public void SetPosition(float x, float y, float z)
    {
        Position = new Vector3(x, y, z);
    }

    public void SetRotation(Quaternion rotation)
    {
        transform.rotation = rotation;
    }

    public void SetRotation(float x, float y, float z)
    {
        transform.rotation = Quaternion.Euler(x, y, z);
    }

    /// <summary>
    /// Turns to face target at speed degrees a second, about the y axis only unless withPitch.
    /// A speed of 0 or less turns at once.
    /// </summary>
    public void RotateTo(Vector3 target, float speed, bool withPitch)
    {
        Vector3 dir = target - Position;
        if (!withPitch)
            dir.y = 0;
        // A target at or straight above the actor gives no direction, so nothing turns and no
        // rotate callback fires.
        if (dir.sqrMagnitude < 1e-6f)
            return;

        rotateTarget = Quaternion.LookRotation(dir);
        rotateSpeed = speed;
        rotating = true;
        // UpdateRotate then takes a 360-degree step, which reaches any rotation, so the callback
        // fires during this call.
        if (speed <= 0)
            UpdateRotate(0);
    }

    public void RotateTo(float x, float y, float z, float speed, bool withPitch)
    {
        RotateTo(new Vector3(x, y, z), speed, withPitch);
    }

    public void StopRotate()
    {
        rotating = false;
    }

    /// <summary>
    /// Walks to target at speed units a second. The move callback gets Arrived on arrival, or
    /// Blocked when a blocked cell of the logic map stops the actor.
    /// </summary>
    public void MoveTo(Vector3 target, float speed)
    {
        // A new target replaces a walk in progress without a callback for the old one.
        moveTarget = target;
        moveSpeed = speed;
        moving = true;
    }

    public void MoveTo(float x, float y, float z, float speed)
    {
        MoveTo(new Vector3(x, y, z), speed);
    }

    public void StopMove()
    {
        moving = false;
    }

    public float Height(int level)
    {
        return Height(level, Position);
    }

    public float Height(int level, Vector3 pos)
    {
        return GetWalkableHeight(pos.x, pos.z, level);
    }

    public void Jump(ActorQingGongObject qinggong)
    {
        if (!enableQingGong || qinggong == null)
            return;

        hasQingGongTarget = false;
        // Up speed 4H/T under gravity 8H/T² peaks at height H after T/2 and returns to the start
        // height at T; e.g. H 2, T 1 gives 8 up and gravity 16.
        StartQingGong(qinggong, 4f * qinggong.Height / qinggong.Time, transform.forward * JumpHorizonSpeed);
    }

    /// <summary>
    /// Jumps so as to land on target when the jump's time is over.
    /// </summary>
    public void SimpleJump(ActorQingGongObject qinggong, Vector3 target, bool keepRotation)
    {
        if (!enableQingGong || qinggong == null)
            return;

        Vector3 flat = target - Position;
        flat.y = 0;
        if (!keepRotation && flat.sqrMagnitude > 1e-6f)
            transform.rotation = Quaternion.LookRotation(flat);

        qinggongTarget = target;
        hasQingGongTarget = true;
        // The flat distance divided by the jump's time lands over the target as the jump ends;
        // e.g. 6 units with T 1.5 gives 4 units a second.
        StartQingGong(qinggong, 4f * qinggong.Height / qinggong.Time, flat / qinggong.Time);
    }

    /// <summary>
    /// Starts a new qinggong rise of height from where the actor is in the air, toward target.
    /// </summary>
    public void JumpFormAir(float height, Vector3 target, ActorQingGongObject qinggong)
    {
        JumpFormAir(height, target, qinggong, JumpHorizonSpeed);
    }

    public void JumpFormAir(float height, Vector3 target, ActorQingGongObject qinggong, float horizonSpeed)
    {
        if (!enableQingGong || qinggong == null)
            return;

        float g = JumpGravity(qinggong);
        Vector3 flat = target - Position;
        flat.y = 0;
        qinggongTarget = target;
        hasQingGongTarget = true;
        // sqrt(2gh) is the up speed that rises exactly height before falling; e.g. gravity 16 and
        // height 1 give about 5.66, and a negative height rises by 0.
        StartQingGong(qinggong, Mathf.Sqrt(2f * g * Mathf.Max(0f, height)), flat.normalized * horizonSpeed);
    }

    public void SetQingGongTarget(Vector3 target)
    {
        qinggongTarget = target;
        hasQingGongTarget = true;
        Vector3 flat = target - Position;
        flat.y = 0;
        // Keeps at least the current horizontal speed; e.g. velocity x 3, z 4 keeps 5 when
        // JumpHorizonSpeed is 5 or less.
        float speed = Mathf.Max(JumpHorizonSpeed, new Vector2(velocity.x, velocity.z).magnitude);
        Vector3 h = flat.normalized * speed;
        velocity.x = h.x;
        velocity.z = h.z;
    }

    /// <summary>
    /// Steers the jump with a horizontal input (x, z) of length up to 1.
    /// </summary>
    public void AdjustMoveMent(float x, float z)
    {
        if (qinggong == null)
            return;

        // Clearing the target turns off the stop over it in UpdateQingGong, so the steering
        // stands.
        Vector3 h = Vector3.ClampMagnitude(new Vector3(x, 0, z), 1f) * JumpHorizonSpeed;
        velocity.x = h.x;
        velocity.z = h.z;
        hasQingGongTarget = false;
    }

    /// <summary>
    /// The up speed already given is kept, so a multiplier of 2 set before a jump doubles gravity
    /// and halves its peak height.
    /// </summary>
    public void SetGravityMultiplier(float value)
    {
        gravityMultiplier = value;
        if (qinggong != null)
            gravity = JumpGravity(qinggong);
    }

    public void SetDrag(float value)
    {
        drag = value;
    }

    /// <summary>
    /// Ends the jump through Land, so the state callback gets Land.
    /// </summary>
    public void ForceLanding()
    {
        if (qinggong == null)
            return;

        Vector3 pos = Position;
        pos.y = GroundHeight(pos);
        Position = pos;
        Land();
    }

    /// <summary>
    /// Unlike Land, ends the jump with no state callback and leaves the actor in place; the next
    /// Update grounds it unless IsFly.
    /// </summary>
    public void StopQinggong()
    {
        qinggong = null;
        velocity = Vector3.zero;
        hasQingGongTarget = false;
        state = QingGongState.None;
    }

    public void SetHeightLimit(float height)
    {
        IsLimitHeight = true;
        LimitHeight = height;
    }

    public void ResetHeightLimit()
    {
        IsLimitHeight = false;
    }

    public bool IsBlock() { return gridType == (int)CellType.Block; }
    /// <summary>
    /// True for every cell value except Block; outside the map reads as Block.
    /// </summary>
    public bool IsWalkable() { return gridType != (int)CellType.Block; }
    public bool IsSafety() { return gridType == (int)CellType.Safety; }
    public bool IsObstacleWay() { return gridType == (int)CellType.ObstacleWay; }
    public bool IsWater() { return gridType == (int)CellType.Water; }
    public bool IsWaterRipple() { return gridType == (int)CellType.WaterRipple; }
    public bool IsHighArea() { return gridType == (int)CellType.HighArea; }
    public bool IsSafetyAttackArea() { return gridType == (int)CellType.SafetyAttackArea; }

    private void Update()
    {
        float dt = Time.deltaTime;
        if (rotating)
            UpdateRotate(dt);

        // A jump in flight replaces walking and ground snapping for the frame.
        if (qinggong != null)
            UpdateQingGong(dt);
        else
        {
            if (moving)
                UpdateMove(dt);
            if (!IsFly)
                KeepOnGround();
        }

        if (CheckWater)
        {
            bool water = IsWater();
            // Fires only on a change, as the cell under the actor becomes or stops being Water.
            if (water != inWater)
            {
                inWater = water;
                if (enterWaterCallback != null)
                    enterWaterCallback(water);
            }
        }
    }

    private void UpdateRotate(float dt)
    {
        // A speed of 0 or less gets a 360-degree step, reaching any target in one call.
        float step = rotateSpeed > 0 ? rotateSpeed * dt : 360f;
        transform.rotation = Quaternion.RotateTowards(transform.rotation, rotateTarget, step);
        // Snapping within 0.01 degrees ends the turn despite float error.
        if (Quaternion.Angle(transform.rotation, rotateTarget) < 0.01f)
        {
            transform.rotation = rotateTarget;
            rotating = false;
            if (rotateCallback != null)
                rotateCallback(Arrived);
        }
    }

    private void UpdateMove(float dt)
    {
        Vector3 pos = Position;
        Vector3 target = moveTarget;
        // Walking keeps the current height and leaves y to KeepOnGround; a flying actor moves on
        // all three axes.
        if (!IsFly)
            target.y = pos.y;

        Vector3 next = Vector3.MoveTowards(pos, target, moveSpeed * dt);
        // A step ending in a blocked cell is refused whole: the actor stays put this frame and the
        // walk ends.
        if (!CanPass(next.x, next.z))
        {
            moving = false;
            if (moveCallback != null)
                moveCallback(Blocked);
            return;
        }

        Position = next;
        // Arrival means within 0.001 units, squared as 1e-6.
        if ((next - target).sqrMagnitude < 1e-6f)
        {
            moving = false;
            if (moveCallback != null)
                moveCallback(Arrived);
        }
    }

    private void KeepOnGround()
    {
        if (!keepGroundH)
            return;

        Vector3 pos = Position;
        pos.y = GroundHeight(pos);
        Position = pos;
    }

    /// <summary>
    /// Height the actor stands at: its level's ground, or the water surface over a water cell.
    /// </summary>
    private float GroundHeight(Vector3 pos)
    {
        Vector2 xz = new Vector2(pos.x, pos.z);
        // With the optimisation on, the raycast result is reused while x and z are unchanged.
        if (!raycastOptimize || xz != lastRaycastXZ)
        {
            int level = groundLevel;
            if (checkBuilding)
                level = LevelBelow(pos.x, pos.z, pos.y + StepHeight);
            // With no ground found the current height is kept.
            lastGroundY = GetWalkableHeight(pos.x, pos.z, level, pos.y);
            lastRaycastXZ = xz;
        }

        float y = lastGroundY;
        // Over a water cell the actor stands on the water when its surface lies above the ground
        // found.
        if (CheckWater && GetCellType(pos.x, pos.z) == (int)CellType.Water && WaterHeight > y)
            y = WaterHeight;
        return y;
    }

    private void StartQingGong(ActorQingGongObject qinggong, float upSpeed, Vector3 horizontal)
    {
        // A walk in progress ends without a move callback.
        moving = false;
        this.qinggong = qinggong;
        gravity = JumpGravity(qinggong);
        velocity = new Vector3(horizontal.x, upSpeed, horizontal.z);
        SetState(QingGongState.Up);
    }

    private float JumpGravity(ActorQingGongObject qinggong)
    {
        return 8f * qinggong.Height / (qinggong.Time * qinggong.Time) * gravityMultiplier;
    }

    private void UpdateQingGong(float dt)
    {
        Vector3 pos = Position;
        velocity.y -= gravity * dt;
        // Drag slows only horizontal speed, by a factor of 1 - drag·dt each frame; e.g. drag 2 at
        // dt 0.1 keeps 80%.
        if (drag > 0)
        {
            float keep = Mathf.Max(0f, 1f - drag * dt);
            velocity.x *= keep;
            velocity.z *= keep;
        }

        // The mean of the old and new vertical speed keeps the rise exact for any frame time.
        Vector3 next = pos + new Vector3(velocity.x, velocity.y + gravity * dt * 0.5f, velocity.z) * dt;
        if (hasQingGongTarget)
        {
            // Stops over the target instead of passing it.
            Vector2 left = new Vector2(qinggongTarget.x - pos.x, qinggongTarget.z - pos.z);
            Vector2 step = new Vector2(velocity.x, velocity.z) * dt;
            // Squared lengths are compared; e.g. 0.3 left with a step of 0.5 snaps onto the
            // target.
            if (step.sqrMagnitude >= left.sqrMagnitude)
            {
                next.x = qinggongTarget.x;
                next.z = qinggongTarget.z;
                velocity.x = 0;
                velocity.z = 0;
            }
        }

        // A blocked cell cancels only the horizontal part; the actor keeps rising or falling where
        // it is.
        if (!CanPass(next.x, next.z))
        {
            next.x = pos.x;
            next.z = pos.z;
            velocity.x = 0;
            velocity.z = 0;
        }

        // At the ceiling any upward speed is dropped so the fall starts at once.
        if (IsLimitHeight && next.y > LimitHeight)
        {
            next.y = LimitHeight;
            velocity.y = Mathf.Min(velocity.y, 0f);
        }

        // Up turns to Down once, at the top of the arc.
        if (velocity.y <= 0 && state == QingGongState.Up)
            SetState(QingGongState.Down);

        float ground = GroundHeight(next);
        Position = next;
        // Only a falling actor lands, so the rise is never cut short by the ground it starts from.
        if (velocity.y <= 0 && next.y <= ground)
        {
            next.y = ground;
            Position = next;
            Land();
        }
    }

    private void Land()
    {
        qinggong = null;
        velocity = Vector3.zero;
        hasQingGongTarget = false;
        // The state stays Land until the next jump, StopQinggong or Reset.
        SetState(QingGongState.Land);
    }

    private void SetState(QingGongState value)
    {
        state = value;
        if (stateChangeCallback != null)
            stateChangeCallback(value);
    }

    private bool CanPass(float x, float z)
    {
        return isWalkFree || GetCellType(x, z) != (int)CellType.Block;
    }

    #region statics

    public static void SetGridFindWay(GridFindWay grid)
    {
        gridFindWay = grid;
    }

    /// <summary>
    /// Places the logic map: its cells are one unit wide, width by height of them from the origin.
    /// </summary>
    public static void SetLogicMap(int originX, int originZ, int width, int height)
    {
        mapOriginX = originX;
        mapOriginZ = originZ;
        mapWidth = width;
        mapHeight = height;
    }

    /// <summary>
    /// Without a logic map every place is plain ground; outside the map is blocked.
    /// </summary>
    private static int GetCellType(float x, float z)
    {
        if (gridFindWay == null)
            return (int)CellType.Walkable;

        // Cells are stored row by row along x; e.g. origin (-50, 10), width 100 and point (-49.3,
        // 12.7) give cx 0, cz 2 and index 200.
        int cx = Mathf.FloorToInt(x) - mapOriginX;
        int cz = Mathf.FloorToInt(z) - mapOriginZ;
        if (cx < 0 || cz < 0 || cx >= mapWidth || cz >= mapHeight)
            return (int)CellType.Block;
        return gridFindWay.GetCellType(cz * mapWidth + cx);
    }

    /// <summary>
    /// Each level is one area bit; e.g. level 2 gives mask 4, and a negative level allows every
    /// area.
    /// </summary>
    public static int GetNavByWalkableLevel(int level)
    {
        // Each walkable level's nav mesh is its own area, numbered by level.
        return level < 0 ? NavMesh.AllAreas : 1 << level;
    }

    public static float GetNavHeightByLevel(int level)
    {
        // Out-of-range levels use the nearest entry; e.g. level 7 gives 300.
        return _levelToNavHeight[Mathf.Clamp(level, 0, _levelToNavHeight.Length - 1)];
    }

    /// <summary>
    /// Layers the ground of a walkable level is on; -2 asks for every layer.
    /// </summary>
    public static int GetMaskByWalkableLevel(int level)
    {
        return level == -2 ? Physics.AllLayers : EditorSupport.LayerMask.Walkable;
    }

    /// <summary>
    /// The walkable surfaces over (x, z), highest first. Level 0 is the lowest one.
    /// </summary>
    private static int GroundSurfaces(float x, float z, float[] heights)
    {
        int count = 0;
        // Always the Walkable layer mask, whatever level is wanted.
        int mask = GetMaskByWalkableLevel(0);
        Vector3 origin = new Vector3(x, 10000f, z);
        RaycastHit hit;
        // Every ray ends at y -10000, since its length is the start height plus 10000.
        while (count < heights.Length && Physics.Raycast(origin, Vector3.down, out hit, origin.y + 10000f, mask))
        {
            heights[count++] = hit.point.y;
            // The next surface lies below this collider.
            origin.y = Mathf.Min(hit.point.y, hit.collider.bounds.min.y) - 0.01f;
        }
        return count;
    }

    /// <summary>
    /// Height of level's surface over (x, z); a missing level gives the highest one, no ground
    /// gives fallback.
    /// </summary>
    private static float GetWalkableHeight(float x, float z, int level, float fallback)
    {
        float[] heights = new float[MaxLevels];
        int count = GroundSurfaces(x, z, heights);
        if (count == 0)
            return fallback;
        // With surfaces at 12, 5 and 0, level 0 gives 0 and level 1 gives 5; level 5 or -1 gives
        // 12.
        if (level < 0 || level >= count)
            return heights[0];
        return heights[count - 1 - level];
    }

    private static int LevelBelow(float x, float z, float top)
    {
        float[] heights = new float[MaxLevels];
        int count = GroundSurfaces(x, z, heights);
        for (int i = 0; i < count; i++)
        {
            // The first surface from the top at or below top; e.g. surfaces 12, 5, 0 and top 5.5
            // give level 1.
            if (heights[i] <= top)
                return count - 1 - i;
        }
        // Level 0 when no surface lies at or below top.
        return 0;
    }

    public static int GetWalkableLevel(float x, float z)
    {
        // -1 with no ground; surfaces at 12, 5 and 0 give 2.
        return GroundSurfaces(x, z, new float[MaxLevels]) - 1;
    }

    public static float GetWalkableHeight(float x, float z)
    {
        return GetWalkableHeight(x, z, -1, 0f);
    }

    public static float GetWalkableHeight(float x, float z, int level)
    {
        return GetWalkableHeight(x, z, level, 0f);
    }

    /// <summary>
    /// Heights of the two lowest walkable levels over (x, z).
    /// </summary>
    public static void GetHeightByLevel(float x, float z, out float level0, out float level1)
    {
        // level1 falls back to level0 only with no ground; with one surface both equal it.
        level0 = GetWalkableHeight(x, z, 0, 0f);
        level1 = GetWalkableHeight(x, z, 1, level0);
    }

    public static float GetHeightByLayerMask(float x, float z, int layerMask)
    {
        RaycastHit hit;
        // 0 when nothing in the mask lies between y 10000 and -10000.
        if (Physics.Raycast(new Vector3(x, 10000f, z), Vector3.down, out hit, 20000f, layerMask))
            return hit.point.y;
        return 0f;
    }

    #endregion
}
