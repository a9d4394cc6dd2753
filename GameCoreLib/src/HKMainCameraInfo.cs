using UnityEngine;

/// <summary>
/// A camera zone's settings (HKChangeMainCamera): where the zone is and its shape, and the follow
/// camera values it blends to over delay seconds.
/// </summary>
public class HKMainCameraInfo : ScriptableObject
{
    public enum RectType
    {
        Rectangular,
        circular,
    }

    public RectType ShapeType;
    public bool isRect;
    public Vector3 pos;
    public Quaternion rotation;
    public Vector3 size;

    public float delay;
    public float fov;
    public float Distance;
    public float Height;
    public float HeightDamping;
    public float RotationDamping;
    public float MyRotation;
    public float CenterOffsetX;
    public float CenterOffsetY;
    public float CameraAnchorLocalY;
}
