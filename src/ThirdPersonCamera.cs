/*
 * Orbits this object around a target each LateUpdate, driven by mouse movement and scroll, keeping
 * yaw, pitch and distance as state clamped to their ranges. A sphere cast from the pivot pulls the
 * camera in front of obstacles, then position and rotation ease toward the result with
 * frame-rate-independent smoothing. Awake falls back to the object tagged Player when no target is
 * set.
 */
using UnityEngine;
using UnityEngine.InputSystem;

public class ThirdPersonCamera : MonoBehaviour
{
    // Targets
    [Header("Targets")]
    public Transform Target;

    // Orbit
    [Header("Orbit")]
    public Vector3 Offset = new Vector3(0, 1.2f, 0);
    public float Yaw = 0f;
    public float Pitch = 15f;
    public MinMax PitchThreshold = new MinMax(-30f, 70f);
    public float MouseSensitivity = 3f;

    // Distance
    [Header("Distance")]
    public float Distance = 4.5f;
    public MinMax DistanceThreshold = new MinMax(1.5f, 7.5f);
    public float ZoomSpeed = 0.1f;

    // Smoothing
    [Header("Smoothing")]
    public float FollowLerp = 12f;
    public float RotationLerp = 18f;

    // Collision
    [Header("Collision")]
    public LayerMask CollisionMask = ~0;
    public float CamRadius = 0.2f;
    public Camera BoundCamera;

    void Awake()
    {
        BoundCamera = BoundCamera == null ? GetComponent<Camera>() : BoundCamera;

        if (Target == null)
        {
            GameObject playerObject = GameObject.FindGameObjectWithTag("Player");
            if (playerObject)
            {
                Target = playerObject.transform;
            }
        }
    }

    void LateUpdate()
    {
        if (!Target) { return; }

        Mouse mouse = Mouse.current;
        Vector2 delta = mouse.delta.ReadValue() * MouseSensitivity;

        Yaw += delta.x;
        // Subtracting delta.y makes upward mouse motion lower pitch, tilting the view up, and the
        // clamp stops it flipping over the top.
        Pitch = Mathf.Clamp(Pitch - delta.y, PitchThreshold.Min, PitchThreshold.Max);

        float scroll = mouse.scroll.ReadValue().y;
        // Ignores tiny scroll noise; positive scroll zooms in, so scroll 10 at ZoomSpeed 0.1
        // shortens Distance by 1.
        if (Mathf.Abs(scroll) > 0.01f)
        {
            Distance -= scroll * ZoomSpeed;
            Distance = Mathf.Clamp(Distance, DistanceThreshold.Min, DistanceThreshold.Max);
        }

        Quaternion desiredRotation = Quaternion.Euler(Pitch, Yaw, 0f);
        Vector3 pivot = Target.position + Offset;

        Vector3 wantedCameraPos = pivot - (desiredRotation * Vector3.forward) * Distance;

        // collide
        if (Physics.SphereCast(pivot, CamRadius, (wantedCameraPos - pivot).normalized, out RaycastHit hit, Distance, CollisionMask, QueryTriggerInteraction.Ignore))
        {
            // Stops CamRadius short of the hit so the sphere doesn't clip, but never nearer the
            // pivot than 0.05.
            wantedCameraPos = pivot + (hit.point - pivot).normalized * Mathf.Max(0.05f, hit.distance - CamRadius);
        }

        // 1 - exp(-k·dt) gives the same convergence at any frame rate; FollowLerp 12 at 60 fps
        // closes about 18% of the gap per frame.
        transform.position = Vector3.Lerp(transform.position, wantedCameraPos, 1 - Mathf.Exp(-FollowLerp * Time.deltaTime));
        transform.rotation = Quaternion.Slerp(transform.rotation, desiredRotation, 1 - Mathf.Exp(-RotationLerp * Time.deltaTime));
    }
}
