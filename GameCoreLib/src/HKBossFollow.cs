/*
 * Keeps this object on the far side of Center from Target, at ToCenterDistance on the horizontal
 * plane, shifted by CenterOffset and CameraOffset, and eases it toward that point each frame. It
 * also turns the object, either toward Center plus CenterOffset or along the line from Center to
 * Target, depending on FangAnA. The resulting yaw is written into the camera manager's smooth
 * follow. SetParam fills the references and tuning values, and Update does nothing until both
 * Target and Center are set.
 */
using UnityEngine;

public class HKBossFollow : MonoBehaviour
{
    public GameObject Target;
    public HKSpriteL Center;
    public Vector3 CenterOffset = Vector3.zero;
    public Vector3 CameraOffset = Vector3.zero;
    public float ToCenterDistance = 5f;
    public float MoveSpeed = 1.0f;
    public float MaxSpeed = 8.0f;
    public float MoveLimit = 0.5f;
    public bool FangAnA = true;
    /// <summary>
    /// Center minus Target from the latest Update; negated, it gives the facing used when FangAnA
    /// is false.
    /// </summary>
    private Vector3 direciton;
    /// <summary>
    /// World point being approached; recomputed every frame before any movement.
    /// </summary>
    private Vector3 NextPos;

    public void SetParam(GameObject _target, HKSpriteL _center, Vector3 _centerOffset, Vector3 _cameraOffset, float _moveSpeed, float _toCenterDistance)
    {
        this.Target = _target;
        this.Center = _center;
        this.CenterOffset = _centerOffset;
        this.CameraOffset = _cameraOffset;
        this.MoveSpeed = _moveSpeed;
        this.ToCenterDistance = _toCenterDistance;
    }

    void Update()
    {
        if (Target == null || Center == null)
            return;

        Vector2 centerPos = new Vector2(Center.HKTransform.position.x, Center.HKTransform.position.z);
        Vector2 targetPos = new Vector2(Target.transform.position.x, Target.transform.position.z);
        bool nearBoss = Vector3.Distance(Center.HKTransform.position, Target.transform.position) < 1.5f;

        CharacterController targetCC = Target.GetComponent<CharacterController>();
        if (targetCC != null && targetCC.enabled == false)
        {
        }
        Vector2 centerNorm = new Vector2(Center.HKTransform.position.x, Center.HKTransform.position.z);
        Vector2 difference = centerPos - targetPos;
        direciton = Center.HKTransform.position - Target.transform.position;
        float _toCenterDistance = ToCenterDistance;
        if (nearBoss)
        {
            _toCenterDistance = ToCenterDistance + 2;
        }
        // Example: Center at x,z (0,0), Target at (3,4), distance 5 gives a normalized difference
        // of (-0.6,-0.8), so the point is (-3,-4) plus the offset, opposite the target.
        Vector2 nextPos = centerNorm + new Vector2(CenterOffset.x, CenterOffset.z) + difference.normalized * _toCenterDistance;
        NextPos = new Vector3(nextPos.x, Center.HKTransform.position.y + CenterOffset.y, nextPos.y);
        NextPos += CameraOffset;
        // Height differences under 0.5 keep the current y, so small vertical changes in Center do
        // not move the object up and down.
        if (Mathf.Abs(NextPos.y - base.transform.position.y) < 0.5f)
        {
            NextPos.y = this.transform.position.y;
        }

        // Within 1.5 units of Center, neither position, rotation nor camera yaw is updated this
        // frame.
        if (nearBoss)
            return;
        // Each branch moves a fraction of the remaining gap, speed times deltaTime. For example,
        // with MaxSpeed 8 and deltaTime 0.02, 16% of the gap is covered per frame.
        if (Vector3.Distance(this.transform.position, NextPos) > MaxSpeed)
        {
            Vector3 direction = NextPos - this.transform.position;
            this.transform.position += direction * MaxSpeed * Time.deltaTime;
            if (FangAnA)
            {
                Vector3 BossLookDir = Center.HKTransform.position + CenterOffset - this.transform.position;
                // Scaling by a positive factor leaves LookRotation's direction unchanged.
                this.transform.rotation = Quaternion.LookRotation(BossLookDir.normalized * Time.deltaTime * MaxSpeed);
            }
            else if (!nearBoss)
            {
                this.transform.rotation = Quaternion.LookRotation(-direciton.normalized * Time.deltaTime * MaxSpeed);
            }
        }
        else if (Vector3.Distance(this.transform.position, this.NextPos) > 0.1f)
        {
            Vector3 direction = NextPos - this.transform.position;
            this.transform.position += direction * Time.deltaTime * MoveSpeed;
            if (FangAnA)
            {
                Vector3 BossLookDir = Center.HKTransform.position + CenterOffset - this.transform.position;
                this.transform.rotation = Quaternion.LookRotation(BossLookDir * Time.deltaTime * MoveSpeed);
            }
            else if (!nearBoss)
            {
                this.transform.rotation = Quaternion.LookRotation(-direciton * Time.deltaTime * MoveSpeed);
            }
        }

        // Passes the object's yaw so the smooth-follow camera turns with it.
        HKCameraManager.GetInstance().GetSmoothFollow().myRotation = this.transform.rotation.eulerAngles.y;
    }

    /// <summary>
    /// Variant of Update's placement with the targets' y zeroed, a near threshold of 3, no height
    /// snapping, always MaxSpeed, and facing along the target-to-center line.
    /// </summary>
    private void FunctionA()
    {
        Vector3 targetPos = new Vector3(Target.transform.position.x, 0, Target.transform.position.z);
        Vector3 centerPos = new Vector3(Center.transform.position.x, 0, Center.transform.position.z);
        Vector3 difference = centerPos - targetPos;
        bool nearBoss = Vector2.Distance(centerPos, targetPos) < 3;
        float _toCenterDistance = ToCenterDistance;
        if (nearBoss)
        {
            _toCenterDistance = ToCenterDistance + 2;
        }
        NextPos = Center.HKTransform.position + CenterOffset + difference.normalized * _toCenterDistance;
        NextPos += CameraOffset;
        Vector3 distance = NextPos - this.transform.position;
        this.transform.position += distance * MaxSpeed * Time.deltaTime;
        this.transform.rotation = Quaternion.LookRotation(-difference.normalized * Time.deltaTime * MaxSpeed);

        // camera smooth for transform change
        HKCameraManager.GetInstance().GetSmoothFollow().myRotation = transform.rotation.eulerAngles.y;
    }
}
