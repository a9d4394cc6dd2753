/// <summary>
/// 摇杆的状态：摇杆方向的角度（度，相对镜头；摇杆收起时为0）
/// </summary>
public class HKJoystickListener
{
    public static float joystickAngle;
}
