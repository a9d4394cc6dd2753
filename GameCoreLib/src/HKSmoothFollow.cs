using UnityEngine;

/// <summary>
/// Follow camera: after the frame's movement it places itself distance behind target (looking
/// along the yaw myRotation, in degrees) and height above it, easing height by heightDamping and
/// yaw by rotationDamping per second, then looks at the target shifted by centerOffsetX/Y (right
/// and up). isLockCamera keeps the yaw at myRotation and the view angle as it is;
/// isLockCameraPostion keeps the position. Nothing moves while isEnable is off or there is no
/// target.
/// </summary>
public class HKSmoothFollow : MonoBehaviour
{
    public Transform target;
    public float distance = 10f;
    public float height = 5f;
    public float heightDamping = 2f;
    public float rotationDamping = 3f;
    public float myRotation;
    public float centerOffsetX;
    public float centerOffsetY;
    public float distanceOffset;
    public float heightOffset;
    public bool isEnable = true;
    public bool isLockCamera;
    public bool isLockCameraPostion;

    private float currentYaw;
    private bool placed;

    void LateUpdate()
    {
        if (!isEnable || target == null)
        {
            return;
        }

        Vector3 targetPos = target.position;
        float wantedHeight = targetPos.y + height + heightOffset;
        float dt = Time.deltaTime;
        float currentHeight;
        if (!placed || isLockCamera)
        {
            currentYaw = myRotation;
        }
        else
        {
            currentYaw = Mathf.LerpAngle(currentYaw, myRotation, rotationDamping * dt);
        }
        currentHeight = placed ? Mathf.Lerp(transform.position.y, wantedHeight, heightDamping * dt) : wantedHeight;
        placed = true;

        Quaternion yaw = Quaternion.Euler(0f, currentYaw, 0f);
        if (!isLockCameraPostion)
        {
            Vector3 position = targetPos - yaw * Vector3.forward * (distance + distanceOffset);
            position.y = currentHeight;
            transform.position = position;
        }
        if (!isLockCamera)
        {
            transform.LookAt(targetPos + yaw * Vector3.right * centerOffsetX + Vector3.up * centerOffsetY);
        }
    }
}
