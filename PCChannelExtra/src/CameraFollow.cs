/*
 * Keeps a camera orbiting a focal point that trails Target plus an offset turned by Target's
 * rotation. Swipe, Pinch, ChangeAngle and SetAutoRotationAngle only change the wanted pitch/yaw
 * (angle) and distance. Update moves the focal point and advances auto rotation. LateUpdate then
 * eases the real rotation and distance toward those wanted values, places the rig, and lifts a
 * child camera above walkable ground. SyncImmediate skips the easing for an instant jump. The
 * focal point is either created and owned here or supplied by the caller; only an owned one is
 * destroyed.
 */
using System;
using DG.Tweening;
using UnityEngine;

/// <summary>
/// Orbit camera rig that follows Target around a focal point, with swipe rotation, pinch zoom,
/// auto rotation toward a yaw and a tweened field of view. CameraFollow2 is its simpler sibling.
/// </summary>
public class CameraFollow : MonoBehaviour
{
    [HideInInspector]
    public Transform target;

    [SerializeField]
    float fieldOfView = 45;

    public Transform Target
    {
        get => target;
        set
        {
            target = value;
            // Setting Target moves the focal point at once. The rig itself still eases over in the
            // next LateUpdate.
            MoveToTarget();
        }
    }

    [HideInInspector]
    public Vector3 TargetOffset = Vector3.zero;
    [HideInInspector]
    public bool AllowRotation = true;
    [HideInInspector]
    public bool AllowXRotation = true;
    [HideInInspector]
    public bool AllowYRotation = true;
    [HideInInspector]
    public Vector2 OriginAngle = new Vector2(45, 10);
    [HideInInspector]
    public Vector2 RotationSensitivity = new Vector2(5, 5);
    [HideInInspector]
    public float MinPitchAngle = 15;
    [HideInInspector]
    public float MaxPitchAngle = 55;
    [HideInInspector]
    public float RotationSmoothing = 20;
    [HideInInspector]
    public float MinDistance = 1;
    [HideInInspector]
    public float MaxDistance = 13;
    [HideInInspector]
    public float ZoomSmoothing = 10;
    [HideInInspector]
    public bool AutoRotation;
    [HideInInspector]
    public float AutoRotationAngle;
    [HideInInspector]
    public float AutoRotationSpeedX = 90;

    float distance = 9;
    public float Distance
    {
        get => distance;
        set
        {
            // The callback fires only on a real change, so repeating the same distance raises
            // nothing.
            if (distance != value)
            {
                distance = value;
                distanceChangeCallback?.Invoke();
            }
        }
    }

    public float FieldOfView
    {
        get => fieldOfView;
        set
        {
            if (fieldOfView != value)
            {
                fieldOfView = value;
                // Pushes the new value to the child camera straight away.
                SyncFieldOfView();
            }
        }
    }

    Transform cachedTransform;
    Transform cameraTransform;
    Vector3 cameraLocalPosition = Vector3.zero;
    float oldDistance;
    Quaternion oldRotation;
    Vector2 angle;
    Vector3 currentOffset;
    /// <summary>
    /// Point the rig orbits and looks at. Update and LateUpdate do nothing while it is null.
    /// </summary>
    Transform focalPoint;
    /// <summary>
    /// True only for a focal point made by the parameterless CreateFocalPoint. It decides whether
    /// ClearFocalPoint destroys the object.
    /// </summary>
    bool ownFocalPoint;
    bool isFlyState;
    bool limitRotationY;
    float minYawAngle = -10;
    float maxYawAngle = 10;
    Action distanceChangeCallback;

    void Awake()
    {
        cachedTransform = transform;
        angle = OriginAngle;
        oldRotation = Quaternion.Euler(angle.x, angle.y, 0);
    }

    void Start()
    {
        // A focal point supplied earlier through CreateFocalPoint(go) is kept. Otherwise one is
        // created, and it stays at the origin until Target is set.
        if (focalPoint == null)
            CreateFocalPoint();

        angle = OriginAngle;
        Quaternion toRotation = Quaternion.Euler(angle.x, angle.y, 0);
        // Places the rig distance units back along the starting rotation and sets the eased state
        // to match, so the first LateUpdate has nothing to ease.
        cachedTransform.position = focalPoint.position - toRotation * Vector3.forward * distance;
        cachedTransform.LookAt(focalPoint.position, Vector3.up);
        oldRotation = toRotation;
        oldDistance = distance;

        Camera cam = GetComponentInChildren<Camera>();
        if (cam)
        {
            cameraTransform = cam.transform;
            // The child camera's local position is kept as the rest position that the ground lift
            // in LateUpdate starts from each frame.
            cameraLocalPosition = cameraTransform.localPosition;
        }
    }

    void Update()
    {
        if (target == null || focalPoint == null)
            return;

        Vector3 targetOffsetValue = target.rotation * TargetOffset;
        // The offset follows Target's turns gradually: each frame it closes about 5 × deltaTime of
        // the gap, roughly 8% at 60 fps.
        currentOffset = Vector3.Lerp(currentOffset, targetOffsetValue, 5f * Time.deltaTime);
        focalPoint.position = target.position + currentOffset;

        if (AutoRotation)
        {
            // DeltaAngle gives the shortest signed turn. From yaw 350 toward 10 it is +20, so the
            // rig turns through 0 rather than back through 180.
            float left = Mathf.DeltaAngle(angle.y, AutoRotationAngle);
            float step = AutoRotationSpeedX * Time.deltaTime;
            angle.y += Mathf.Clamp(left, -step, step);
            // At 90°/s and deltaTime 0.02 the step is 1.8°. Once the turn left fits within one
            // step, the clamp lands on the target and auto rotation switches itself off.
            if (Mathf.Abs(left) <= step)
                AutoRotation = false;
        }
    }

    void LateUpdate()
    {
        if (target == null || focalPoint == null)
            return;

        Quaternion toRotation = Quaternion.Euler(angle.x, angle.y, 0);
        // The Slerp factor is deltaTime × RotationSmoothing × 0.5; with 0.02 and 20 it is 0.2 of
        // the remaining turn per frame.
        Quaternion rotation = Quaternion.Slerp(oldRotation, toRotation, Time.deltaTime * RotationSmoothing * 0.5f);
        oldRotation = rotation;

        // Eases toward distance by a factor capped at 1. With deltaTime 0.02 and ZoomSmoothing 10
        // it is 0.1, so going from 9 to 13 gives 9.4 this frame.
        float currentDistance = (distance - oldDistance) * Mathf.Min(1f, Time.deltaTime * ZoomSmoothing * 0.5f) + oldDistance;
        oldDistance = currentDistance;
        cachedTransform.position = focalPoint.position - rotation * Vector3.forward * currentDistance;
        cachedTransform.LookAt(focalPoint.position);

        // Keeps the camera 0.5 above walkable ground, except in flight.
        if (null != cameraTransform && !isFlyState)
        {
            // Restores the rest position first, so last frame's lift does not build up and the
            // camera can sink back when the ground drops.
            cameraTransform.localPosition = cameraLocalPosition;
            Vector3 pos = cameraTransform.position;
            float ty = pos.y;
            // Casts from y 1000 down 2000 units, so ground between y 1000 and -1000 is found
            // whatever the camera's height.
            pos.y = 1000.0f;
            RaycastHit hit;
            // The camera is only ever raised. At y 2 over ground at 1.8 it moves to 2.3, and at y
            // 5 it stays.
            if (Physics.Raycast(pos, Vector3.down, out hit, 2000f, EditorSupport.LayerMask.Walkable))
                ty = Mathf.Max(ty, hit.point.y + 0.5f);
            pos.y = ty;
            cameraTransform.position = pos;
        }
    }

    public void SyncFieldOfView()
    {
        var cam = GetComponentInChildren<Camera>();
        if (null != cam)
            cam.fieldOfView = fieldOfView;
    }

    public Tweener DOFieldOfView(float endValue, float duration)
    {
        // The tween sets the field directly and syncs the camera each step, skipping the
        // property's equality check.
        return DOTween.To(() => fieldOfView, (float v) => { fieldOfView = v; SyncFieldOfView(); }, endValue, duration);
    }

    public void SetDistanceChangeCallback(Action callback)
    {
        distanceChangeCallback = callback;
    }

    /// <summary>
    /// Turns the yaw to angle at AutoRotationSpeedX degrees a second.
    /// </summary>
    public void SetAutoRotationAngle(float angle)
    {
        AutoRotationAngle = angle;
        AutoRotation = true;
    }

    public void SetIsFlyState(bool value)
    {
        isFlyState = value;
    }

    public void Swipe(float x, float y)
    {
        if (!AllowRotation)
            return;

        if (AllowXRotation)
        {
            // Pitch moves against vertical swipe: y = 10 with sensitivity 5 lowers it by 5 degrees
            // before the clamp to MinPitchAngle–MaxPitchAngle.
            angle.x += -y * RotationSensitivity.x * 0.1f;
            angle.x = Mathf.Clamp(angle.x, MinPitchAngle, MaxPitchAngle);
        }

        if (AllowYRotation)
        {
            angle.y += x * RotationSensitivity.y * 0.1f;
            ClampYaw();
        }
        // Any swipe cancels a running auto rotation, even when rotation is disallowed on both
        // axes.
        AutoRotation = false;
    }

    public void Pinch(float delta)
    {
        // Positive delta zooms in: a delta of 100 takes 3 units off the distance, which is kept
        // within MinDistance–MaxDistance.
        Distance = Mathf.Clamp(distance + delta * -0.03f, MinDistance, MaxDistance);
    }

    /// <summary>
    /// Jumps the rig to its wanted place with no easing.
    /// </summary>
    public void SyncImmediate()
    {
        if (target == null)
            return;

        MoveToTarget();
        currentOffset = target.rotation * TargetOffset;
        oldDistance = distance;
        SyncRotation();
        // With the offset, distance and rotation already set to their wanted values, this
        // LateUpdate has nothing left to ease and places the rig exactly.
        LateUpdate();
    }

    public void SyncRotation()
    {
        oldRotation = Quaternion.Euler(angle.x, angle.y, 0);
    }

    public void CreateFocalPoint()
    {
        ClearFocalPoint();
        GameObject go = new GameObject("CamerafocalPoint");
        focalPoint = go.transform;
        ownFocalPoint = true;
        // A new focal point is moved onto Target at once if Target is set.
        MoveToTarget();
    }

    /// <summary>
    /// Uses go as the focal point; it is not destroyed by ClearFocalPoint.
    /// </summary>
    public void CreateFocalPoint(GameObject go)
    {
        ClearFocalPoint();
        focalPoint = go.transform;
        ownFocalPoint = false;
        MoveToTarget();
    }

    public void ClearFocalPoint()
    {
        // Only a focal point this component created is destroyed; one supplied by the caller is
        // just released.
        if (ownFocalPoint && focalPoint != null)
            Destroy(focalPoint.gameObject);
        focalPoint = null;
        ownFocalPoint = false;
    }

    public void MoveToTarget()
    {
        if (target != null && focalPoint != null)
            focalPoint.position = target.position + target.rotation * TargetOffset;
    }

    /// <summary>
    /// Sets pitch (x) and yaw (y) of the orbit.
    /// </summary>
    public void ChangeAngle(Vector2 value)
    {
        angle.x = Mathf.Clamp(value.x, MinPitchAngle, MaxPitchAngle);
        angle.y = value.y;
        ClampYaw();
    }

    public void SetLimitRotationY(bool limit)
    {
        limitRotationY = limit;
        ClampYaw();
    }

    public void SetLimitRotationY(bool limit, float min)
    {
        // Keeps the current maximum, which is 10 until set.
        minYawAngle = min;
        SetLimitRotationY(limit);
    }

    public void SetLimitRotationY(bool limit, float min, float max)
    {
        // Chains through the shorter overloads, so the minimum and limit flag are set next, then
        // the yaw is clamped.
        maxYawAngle = max;
        SetLimitRotationY(limit, min);
    }

    void ClampYaw()
    {
        if (limitRotationY)
            angle.y = Mathf.Clamp(angle.y, minYawAngle, maxYawAngle);
    }

    void OnDestroy()
    {
        // Removes an owned focal point together with the rig.
        ClearFocalPoint();
    }

    public static CameraFollow Bind(GameObject go)
    {
        // Returns the CameraFollow already on go, or adds one.
        return go.GetComponent<CameraFollow>() ?? go.AddComponent<CameraFollow>();
    }
}
