/*
 * Orbits this rig around a focal point that trails a target, and keeps a child camera above
 * walkable ground. Update eases a separate focal-point object toward the target plus its rotated
 * offset. LateUpdate then slerps the orbit rotation toward the desired angle, eases the distance,
 * places the rig behind the focal point and aims it there. Swipe and Pinch only change the desired
 * angle and Distance, which LateUpdate approaches over later frames. Update and LateUpdate read
 * the focal point created in Start.
 */
using DG.Tweening;
using EditorSupport;
using LuaInterface;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.SceneManagement;

public class CameraFollow2 : MonoBehaviour
{
    [HideInInspector][NoToLua]
    public Transform target;    

    [Tooltip("Addition fov.")]
    [SerializeField]
    float fieldOfView = 45;
    public Transform Target
    {
        get => target;
        set
        {
            target = value;
            // Snaps the focal point to the new target at once, while the rig still eases there in
            // LateUpdate. Before Start runs, focalPoint is null and nothing moves.
            MoveToTarget();
        }
    }

    [HideInInspector]
    public Vector3 TargetOffset = Vector3.zero;
    [HideInInspector]
    public float SmoothOffsetSpeed = 5;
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
    public float MinYawAngle = -10;
    [HideInInspector]
    public float MaxYawAngle = 10;
    [HideInInspector]
    public float RotationSmoothing = 20;
    [HideInInspector]
    public bool AutoSmoothing = true;

    [HideInInspector]
    public bool AllowZoom = true;
    [HideInInspector]
    public float Distance = 9;
    [HideInInspector]
    public float MaxDistance = 13;
    [HideInInspector]
    public float MinDistance = 1;
    [HideInInspector]
    public float ZoomSmoothing = 10;

    [Tooltip("The audio listener")]
    [SerializeField]
    AudioListener audioListener;

    public AudioListener AudioListener
    {
        get
        {
            return audioListener;
        }
        set
        {
            audioListener = value;
        }
    }

    public float FieldOfView
    {
        get
        {
            return fieldOfView;
        }
        set
        {
            if (fieldOfView != value)
            {
                fieldOfView = value;
                SyncFieldOfView();
            }
            
        }
    }

    public void SyncFieldOfView()
    {
        var cam = GetComponentInChildren<Camera>();
        if (null != cam)
        {
            cam.fieldOfView = fieldOfView;
        }
    }

    public Tweener DOFieldOfView(float endValue, float duration)
    {
        // The setter writes the field and then syncs, so each tween step reaches the camera, not
        // just the end value.
        return DOTween.To(()=> fieldOfView, (float v) => { fieldOfView = v; SyncFieldOfView(); }, endValue, duration);
    }

    Transform cachedTransform;
    Transform cameraTransform;
    Vector3 cameraLocalPosition = Vector3.zero;
    float oldDistance;
    Quaternion oldRotation;
    Vector2 angle;
    Vector3 currentOffset;
    Transform focalPoint;
   
    void Start()
    {
        cachedTransform = transform;

        CreateFocalPoint();

        angle = OriginAngle;
        Quaternion toRotation = Quaternion.Euler(angle.x, angle.y, 0);
        // Puts the rig Distance units back from the focal point along the starting rotation: with
        // OriginAngle (45, 10) and Distance 9, it sits 9 units away, pitched 45 degrees.
        cachedTransform.position = focalPoint.position - toRotation * Vector3.forward * Distance;
        cachedTransform.LookAt(focalPoint.position, Vector3.up);

        // Seeding oldRotation makes the first LateUpdate slerp start from this pose; oldDistance
        // is not seeded, so the distance eases out from 0.
        oldRotation = toRotation;

        Camera cam = GetComponentInChildren<Camera>();
        if(cam)
        {
            cameraTransform = cam.transform;
            // The local position is kept so LateUpdate can restore it each frame before lifting
            // the camera, so lifts do not add up.
            cameraLocalPosition = cameraTransform.localPosition;
        }
    }
   
    void Update()
    {
        if (target == null)
        {
            return;
        }

        Transform targetTransform = target.transform;
        Vector3 targetOffsetValue = targetTransform.rotation * TargetOffset;
        currentOffset = Vector3.Lerp(currentOffset, targetOffsetValue, 5f * Time.deltaTime);
        focalPoint.position = targetTransform.position + currentOffset;
    }

    void LateUpdate()
    {
        if (target == null)
        {
            return;
        }

        Quaternion toRotation = Quaternion.Euler(angle.x, angle.y, 0);
        // The slerp factor is deltaTime * RotationSmoothing * 0.5: at 60 fps with 20, each frame
        // closes about a sixth of the remaining gap.
        Quaternion rotation = Quaternion.Slerp(oldRotation, toRotation, Time.deltaTime * RotationSmoothing * 0.5f);
        oldRotation = rotation;

        // Linear easing toward Distance: with oldDistance 5, Distance 9, deltaTime 0.02 and
        // ZoomSmoothing 10, this gives 5 + 4 * 0.1 = 5.4.
        float currentDistance = (Distance - oldDistance) * Time.deltaTime * ZoomSmoothing * 0.5f + oldDistance;
        Vector3 offset = rotation * Vector3.forward *currentDistance;
        Vector3 position = focalPoint.position - offset;       
        oldDistance = currentDistance;
        cachedTransform.position = position;
        cachedTransform.LookAt(focalPoint.position);

        if (null != cameraTransform)
        {
            cameraTransform.localPosition = cameraLocalPosition;
            Vector3 pos = cameraTransform.position;
            float ty = pos.y;
            // Casts down from height 1000 over 2000 units on the Walkable layer. If the hit point
            // plus 0.5 is at or above the camera, the camera is raised to it; otherwise it keeps
            // its height.
            pos.y = 1000.0f;
            RaycastHit hit;
            if (Physics.Raycast(pos, Vector3.down, out hit, 2000f, EditorSupport.LayerMask.Walkable))
            {
                float rey = hit.point.y + 0.5f;
                if(rey >= ty)
                {
                    ty = rey;
                }
            }
            
            pos.y = ty;
            cameraTransform.position = pos;
        }

        if (target != null && audioListener != null)
        {
            audioListener.transform.position = target.position;
        }
    }

    public void Swipe(float x, float y)
    {
        if (!AllowRotation)
        {
            return;
        }

        if (AllowXRotation)
        {
            // Vertical swipe is inverted and scaled by 0.1: y = 10 with sensitivity 5 lowers pitch
            // by 5 degrees, then clamps to 15..55. Yaw has no clamp.
            angle.x += -y * RotationSensitivity.x * 0.1f;
            angle.x = Mathf.Clamp(angle.x, MinPitchAngle, MaxPitchAngle);
        }

        if (AllowYRotation)
        {
            angle.y += x * RotationSensitivity.y * 0.1f;
        }
    }

    public void Pinch(float delta)
    {
        if (!AllowZoom)
        {
            return;
        }

        // Positive delta zooms in: delta 100 moves 3 units closer, clamped to
        // MinDistance..MaxDistance.
        Distance += delta * -0.03f;
        Distance = Mathf.Clamp(Distance, MinDistance, MaxDistance);
    }

    public void SyncImmediate()
    {
        if(target == null)
        {
            return;
        }

        MoveToTarget();
    }

    public void SyncRotation()
    {
        Quaternion toRotation = Quaternion.Euler(angle.x, angle.y, 0);
        // Dropping the smoothing state makes the next LateUpdate use the target rotation without
        // easing.
        oldRotation = toRotation;
    }

    public void ClampRotationAndDistance()
    {
        Distance = Mathf.Clamp(Distance, MinDistance, MaxDistance);
        angle.x = Mathf.Clamp(angle.x, MinPitchAngle, MaxPitchAngle);
    }

    /// <summary>
    /// Returns the ground height under pos, or pos.y itself when the ray hits nothing.
    /// </summary>
    float GetHeight(Vector3 pos)
    {
        float dy = pos.y; 
        pos.y = 1000.0f;
        RaycastHit hit;
        if (Physics.Raycast(pos, Vector3.down, out hit, 2000f, EditorSupport.LayerMask.Walkable))
        {
            return hit.point.y;
        }
        return dy;
    }

    void CreateFocalPoint()
    {
        GameObject go = new GameObject();
        go.name = "CamerafocalPoint";
        focalPoint = go.transform;
        MoveToTarget();
    }

    public void MoveToTarget()
    {
        if (target != null && focalPoint != null)
        {
            focalPoint.position = target.position + target.rotation * TargetOffset;
        }
    }

    public static CameraFollow2 Bind(GameObject go)
    {
        var follow = go.GetComponent<CameraFollow2>();
        // Reuses an existing component so repeated calls do not stack followers.
        return follow != null ? follow : go.AddComponent<CameraFollow2>();
    }
}
