/*
 * Resizes this object's UIWidget to the screen measured in UI units. Awake records the screen
 * size, and ReSet then runs in Start or OnEnable, as 更新方式 picks. ReSet computes a target width and
 * height from a 720-tall reference times the UI camera's orthographic size, then applies them
 * according to 对齐方式.
 */
using UnityEngine;

public class HKUIStreath : MonoBehaviour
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
            return HKSingletonMonoBehaviour<HKCameraManager>.GetInstance().GetCameraByLayer("UI").orthographicSize;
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

    /// <summary>
    /// Only Awake reads Screen, so ReSet uses the size from when the object woke. A sprite with a
    /// BoxCollider2D gets autoResizeBoxCollider, so its collider follows the resize.
    /// </summary>
    void Awake()
    {
        device_width = Screen.width;
        device_height = Screen.height;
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
        // Height always becomes ceil(720 × cameraSize), and width keeps the screen's aspect: a
        // 2560×1440 screen with cameraSize 1 gives scale 0.5, height 720 and width 1280.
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
        // Landscape results get the computed size; portrait or square ones get a fixed 5000×5000.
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
        // Scales height by the same factor as width to keep the widget's aspect: 640×360 with
        // width 1280 gives factor 2 and ends as 1280×720. The widget field read below was filled
        // by the Widget getter here.
        float Scale = (float)width / (float)Widget.width;
        Widget.width = width;
        Widget.height = (int)(widget.height * Scale);
    }

    private void RadiobyHeight()
    {
        // Same as RadiobyWidht with the axes swapped.
        float Scale = (float)height / (float)Widget.height;
        Widget.height = height;
        Widget.width = (int)(widget.width * Scale);
    }

}
