/*
 * Performs the same resize as HKUIStreath, but cameraSize comes from the camera field, which must
 * be assigned before ReSet runs in Start or OnEnable, as 更新方式 picks. The target height is 720 ×
 * orthographic size, rounded up, and the width follows the screen's aspect; 对齐方式 decides how the
 * UIWidget takes them.
 */
using UnityEngine;

public class HKUIStreath1 : MonoBehaviour
{
    private float device_width = 0;
    private float device_height = 0;

    public enum Type
    {
        Start,

        Enable
    }
    public Type 更新方式 = Type.Start;

    public enum ReSizeType
    {
        全铺 = 0,

        宽填充,

        高填充,

        根据高缩放,

        根据宽缩放
    }
    public ReSizeType 对齐方式 = ReSizeType.全铺;

    public Camera camera;

    private UIWidget widget;
    private UIWidget Widget
    {
        get
        {
            if (null == widget)
            {
                widget = gameObject.GetComponent<UIWidget>();
            }

            return widget;
        }
    }

    private int width = 0;
    private int height = 0;

    public class ScreenSize
    {
        public int x;
        public int y;
    }

    private float cameraSize
    {
        get
        {
            return camera.orthographicSize;
        }
    }

    #region IPhoneX安全区域
    /// <summary>
    /// 是否是 IphoneX
    /// </summary>
    public bool isIphoneX
    {
        get
        {
            return false;
        }
    }
    #endregion

    void Awake()
    {
        device_width = Screen.width;
        device_height = Screen.height;
        // Turns on autoResizeBoxCollider only when both a UISprite and a BoxCollider2D are
        // present.
        var sprite = gameObject.GetComponent<UISprite>();
        if (null != sprite && null != gameObject.GetComponent<BoxCollider2D>())
        {
            sprite.autoResizeBoxCollider = true;
        }
    }

    private void Start()
    {
        if ((int)更新方式 == (int)Type.Start)
        {
            ReSet();
        }
    }

    private void OnEnable()
    {
        if (更新方式 == Type.Enable)
        {
            ReSet();
        }
    }

    private void ReSet()
    {
        // For a 1280×720 screen with a camera orthographic size of 2: scale 1, height 1440 and
        // width 2560.
        float scale = 720f / device_height;
        
        height = Mathf.CeilToInt(device_height * scale * cameraSize);
        width = Mathf.CeilToInt(device_width * scale * cameraSize);

        switch (对齐方式)
        {
            case ReSizeType.全铺:
                Full();
                break;

            case ReSizeType.宽填充:
                FullWight();
                break;

            case ReSizeType.高填充:
                FullHeight();
                break;

            case ReSizeType.根据宽缩放:
                RadiobyWidht();
                break;

            case ReSizeType.根据高缩放:
                RadiobyHeight();
                break;
        }
    }

    private void Full()
    {
        // Only a wider-than-tall result is applied; otherwise both sides become 5000.
        if (width > height)
        {
            Widget.width = width;
            Widget.height = height;
        }
        else
        {
            Widget.width = 5000;
            Widget.height = 5000;
        }
    }

    private void FullWight()
    {
        Widget.width = width;
    }

    private void FullHeight()
    {
        Widget.height = height;
    }

    private void RadiobyWidht()
    {
        // Keeps the aspect: a 400×300 widget with width 800 gets factor 2 and ends as 800×600; the
        // lowercase widget read below was already set by the Widget getter on this line.
        float Scale = (float)width / (float)Widget.width;
        Widget.width = width;
        Widget.height = (int)(widget.height * Scale);
    }

    private void RadiobyHeight()
    {
        // Mirrors RadiobyWidht with height as the driving side; the new width is truncated by the
        // int cast.
        float Scale = (float)height / (float)Widget.height;
        Widget.height = height;
        Widget.width = (int)(widget.width * Scale);
    }

}
