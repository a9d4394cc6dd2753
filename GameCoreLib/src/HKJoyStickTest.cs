/*
 * Moves an on-screen joystick knob. While the knob is pressed, each frame measures the last touch
 * position from a fixed centre, clamps it to a 100-unit radius and moves the knob there. It stores
 * the axis values, each from -1 to 1, in the static fields h and v, where any code can read them.
 * Releasing the press puts the knob and both axes back to zero.
 */
using UnityEngine;
using XLua;

[Hotfix]
public class HKJoyStickTest : MonoBehaviour
{

    private bool _isPress;
    private Transform button;
    // Use this for initialization
    void Awake()
    {
        button = transform.FindChild("button");
    }

    void Start()
    {

    }
    void OnPress(bool isPress)
    {
        _isPress = isPress;
        if (!isPress)
        {
            button.localPosition = Vector2.zero;
            h = 0.0f;
            v = 0.0f;
        }
    }

    public static float h;
    public static float v;


    public float Angle;

    void Update()
    {
        if (_isPress)
        {
            Vector2 _touch = UICamera.lastTouchPosition - new Vector2(150f, 150f);

            var distance = Vector2.Distance(Vector2.zero, _touch);
            // Keeps the direction but caps the length: a touch offset of (300, 0) becomes (100,
            // 0), so h is 1.
            if (distance > 100f)
            { //防止按钮超出摇杆的背景范围
                _touch = _touch.normalized * 100;
            }
            button.localPosition = _touch;
            h = _touch.x / 100.0f;
            v = _touch.y / 100.0f;
            Angle = CalculaAngle(h, v);
            Debug.LogError("返回:" + Angle);
        }
    }

    /// <summary>
    /// Maps h and v into a 0–360 angle.
    /// </summary>
    private float CalculaAngle(float h, float v)
    {
        // Each axis goes from -1..1 to 0..180. For example, h=-1 and v=-0.5 give first=0 and
        // seccond=45, so the result is 270+45=315.
        float first = h * 90 + 90;
        float seccond = v * 90 + 90;
        if (seccond < 90)
        {
            if (first < 90)
            {
                return 270 + seccond;
            }
            if (first > 90)
            {
                return 180 + (90 - seccond);
            }
        }
        // Any case not handled above returns first. This includes first exactly 90, and every case
        // where seccond is 90 or more.
        return first;
    }
}
