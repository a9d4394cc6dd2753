/*
 * Blends the follow camera's field of view and HKSmoothFollow settings toward the values in info
 * while the hero stands inside this object's trigger volume. Init, run lazily from Update, places
 * the volume from info and gives it a box or capsule trigger. The trigger callbacks set isEnter
 * and call EnterInit, which records base values and per-second rates. The static
 * curentChangeMainCamera names the one zone whose Update moves the elapsed time proc forward or
 * back each frame, and Process writes base plus rate times proc to the camera. Zones with
 * info.isRect rewind on exit and restore the recorded values; other zones release control once the
 * blend ends.
 */
using UnityEngine;

public class HKChangeMainCamera : MonoBehaviour
{
    /// <summary>
    /// Only the zone referenced here runs its blend in Update. EnterInit claims it, and it returns
    /// to null when a non-isRect blend finishes or an isRect zone rewinds to 0.
    /// </summary>
    public static HKChangeMainCamera curentChangeMainCamera = null;
    public HKMainCameraInfo info;

    [HideInInspector]
    public HKSmoothFollow smoothFollow;
    Camera camera;
    /// <summary>
    /// start is 0 and end is info.delay, so proc counts seconds of blend: it rises while inside and
    /// falls while an isRect zone rewinds.
    /// </summary>
    float start;
    float end;
    float proc;
    /// <summary>
    /// Holds rates per second (target minus the value at entry, divided by info.delay), not
    /// absolute camera values.
    /// </summary>
    HKMainCameraInfo InfoNode;
    /// <summary>
    /// Base that Process adds the rates to and that the rewind restores; after EnterInit it can be
    /// the same object as the previous zone's StartNode.
    /// </summary>
    HKMainCameraInfo StartNode;
    HKMainCameraInfo TempNode = null; //临时保存，当进入一个进入激活区域后又进入了另一个进入激活区域时，进入另一个区域的初始值设为上一次的激活区域的值
    private GameObject CameraAnchorGameObject;
    /// <summary>
    /// Stays false while no HKSmoothFollow is available, so Update retries Init every frame.
    /// </summary>
    private bool isInit = false;
    private bool isEnter = false;  //如果和一个进入的碰撞器有碰撞，则此值true，离开后，此值为false

    #region 热更代码
    public void Init()
    {
        smoothFollow = HKSingletonMonoBehaviour<HKCameraManager>.GetInstance().GetSmoothFollow();
        if (smoothFollow == null)
        {
            return;
        }
        start = 0;
        end = info.delay;
        proc = 0;
        // Both nodes are created here and later overwritten field by field; EnterInit may replace
        // StartNode with another zone's instance.
        InfoNode = ScriptableObject.CreateInstance<HKMainCameraInfo>();
        StartNode = ScriptableObject.CreateInstance<HKMainCameraInfo>();
        // Placement and size of the volume come entirely from info, overriding what the scene set
        // on the object.
        transform.position = info.pos;
        transform.rotation = info.rotation;
        transform.localScale = info.size;
        camera = smoothFollow.gameObject.GetComponent<Camera>();
        // Keeps one trigger shape: Rectangular uses a BoxCollider and circular a CapsuleCollider,
        // destroying the other kind (Unity completes Destroy at frame end); any other ShapeType
        // leaves the colliders untouched.
        if (info.ShapeType == HKMainCameraInfo.RectType.Rectangular)
        {
            var ball = this.gameObject.GetComponent<CapsuleCollider>();
            if (ball != null)
            {
                Destroy(ball);
            }
            if (this.gameObject.GetComponent<BoxCollider>() == null)
            {
                this.gameObject.AddComponent<BoxCollider>();
            }
            this.gameObject.GetComponent<BoxCollider>().isTrigger = true;
        }
        else if (info.ShapeType == HKMainCameraInfo.RectType.circular) //如果是第二种类型
        {
            var box = this.gameObject.GetComponent<BoxCollider>();
            if (box != null)
            {
                Destroy(box);
            }
            if (this.gameObject.GetComponent<CapsuleCollider>() == null)
            {
                this.gameObject.AddComponent<CapsuleCollider>();
            }
            this.gameObject.GetComponent<CapsuleCollider>().isTrigger = true;
        }
        isInit = true;
    }

    public void EnterInit()
    {
        if (null == CameraAnchorGameObject)
        {
            CameraAnchorGameObject = GameObject.Find("CameraAnchor");
        }
        // OnTriggerEnter has already set isEnter, so re-entering the active zone resumes from the
        // current proc instead of restarting.
        if (curentChangeMainCamera == this) //如果进入的是同一个碰撞体
        {
            isEnter = true;
            return;
        }
        // A different zone always restarts the blend at proc 0 and drops any base saved for an
        // earlier zone.
        TempNode = null;
        proc = 0; //进来一个进入触发区域，过渡效果从0时间开始
        // With no active zone, the live camera values become both the interpolation base and the
        // values an isRect exit restores.
        if (curentChangeMainCamera == null)
        {
            StartNode.fov = camera.fieldOfView;
            StartNode.Distance = smoothFollow.distance;
            StartNode.Height = smoothFollow.height;
            StartNode.HeightDamping = smoothFollow.heightDamping;
            StartNode.RotationDamping = smoothFollow.rotationDamping;
            StartNode.MyRotation = smoothFollow.myRotation;
            StartNode.CenterOffsetX = smoothFollow.centerOffsetX;
            StartNode.CenterOffsetY = smoothFollow.centerOffsetY;
            if (CameraAnchorGameObject != null)
            {
                StartNode.CameraAnchorLocalY = CameraAnchorGameObject.transform.localPosition.y;
            }
        }
        else//否则，如果有激活的主相机过渡区域
        {
            // StartNode now refers to the previous zone's object, so the values from before the
            // first zone carry over; the writes further down change that shared object.
            StartNode = curentChangeMainCamera.StartNode;
            // Going straight from one zone into another: the live, partly blended values go into
            // TempNode as the base, while StartNode keeps the earlier values.
            if (curentChangeMainCamera.isEnter) //如果前一个激活的主相机过渡区域仍处于进入状态
            {
                TempNode = new HKMainCameraInfo();
                TempNode.fov = camera.fieldOfView;
                TempNode.Distance = smoothFollow.distance;
                TempNode.Height = smoothFollow.height;
                TempNode.HeightDamping = smoothFollow.heightDamping;
                TempNode.RotationDamping = smoothFollow.rotationDamping;
                TempNode.MyRotation = smoothFollow.myRotation;
                TempNode.CenterOffsetX = smoothFollow.centerOffsetX;
                TempNode.CenterOffsetY = smoothFollow.centerOffsetY;
                proc = 0.0f;
            }
            else                                //否则
            {
                StartNode.fov = camera.fieldOfView;
                StartNode.Distance = smoothFollow.distance;
                StartNode.Height = smoothFollow.height;
                StartNode.HeightDamping = smoothFollow.heightDamping;
                StartNode.RotationDamping = smoothFollow.rotationDamping;
                StartNode.MyRotation = smoothFollow.myRotation;
                StartNode.CenterOffsetX = smoothFollow.centerOffsetX;
                StartNode.CenterOffsetY = smoothFollow.centerOffsetY;
                if (CameraAnchorGameObject != null)
                {
                    StartNode.CameraAnchorLocalY = CameraAnchorGameObject.transform.localPosition.y;
                }
            }
        }
        // The base was just filled from these same live values, so base plus rate times delay
        // lands on the target; e.g. fov 60 toward info.fov 40 with delay 2 gives -10 per second,
        // so proc 1 yields 50 and proc 2 yields 40.
        InfoNode.fov = (info.fov - camera.fieldOfView) / info.delay;
        InfoNode.Distance = (info.Distance - smoothFollow.distance) / info.delay;
        InfoNode.Height = (info.Height - smoothFollow.height) / info.delay;
        InfoNode.HeightDamping = (info.HeightDamping - smoothFollow.heightDamping) / info.delay;
        InfoNode.RotationDamping = (info.RotationDamping - smoothFollow.rotationDamping) / info.delay;
        InfoNode.MyRotation = (info.MyRotation - smoothFollow.myRotation) / info.delay;
        InfoNode.CenterOffsetX = (info.CenterOffsetX - smoothFollow.centerOffsetX) / info.delay;
        InfoNode.CenterOffsetY = (info.CenterOffsetY - smoothFollow.centerOffsetY) / info.delay;
        if (null != CameraAnchorGameObject)
        {
            InfoNode.CameraAnchorLocalY = (info.CameraAnchorLocalY - CameraAnchorGameObject.transform.localPosition.y) / info.delay;
        }
        // Claiming the static last makes this zone's Update drive the camera and sends the
        // previous zone's Update to its early return.
        curentChangeMainCamera = this;
    }

    //对象刷新
    private void Update()
    {
        if (!isInit)
        {
            Init();
        }
        if (null == CameraAnchorGameObject)
        {
            CameraAnchorGameObject = GameObject.Find("CameraAnchor");
        }
        if (curentChangeMainCamera == null || curentChangeMainCamera != this)
        {
            return;
        }

        //如果是进来			
        if (isEnter)
        {
            //如果过渡时间已到
            if (proc >= end)
            {
                //如果不是常显
                if (!curentChangeMainCamera.info.isRect)
                {
                    // Without isRect the blended values stay as they are; the zone gives up
                    // control and nothing rewinds on exit.
                    isEnter = false;
                    curentChangeMainCamera = null;
                }
                TempNode = null;  //没有过度，说明在此移动区域内，保存值作废
                return;
            }
            // proc can pass end by up to one frame before Process applies it; e.g. delay 2 with
            // 0.3 s frames goes 1.8 then 2.1.
            proc += Time.deltaTime;
            Process();
        }
        else    //如果是离开
        {
            // Non-isRect zones clear isEnter only when they also release control, so this guard
            // stops any rewind for them.
            if (info.isRect != true)
                return;
            // At 0 every StartNode value except the camera anchor is written back and control is
            // released.
            if (proc <= start) //如果离开时间已经过了，说明已经过度到0了，复位初始值，并且将激活的主相机过渡区域改为null
            {
                camera.fieldOfView = StartNode.fov;
                smoothFollow.distance = StartNode.Distance;
                smoothFollow.height = StartNode.Height;
                smoothFollow.heightDamping = StartNode.HeightDamping;
                smoothFollow.rotationDamping = StartNode.RotationDamping;
                smoothFollow.myRotation = StartNode.MyRotation;
                smoothFollow.centerOffsetX = StartNode.CenterOffsetX;
                smoothFollow.centerOffsetY = StartNode.CenterOffsetY;
                curentChangeMainCamera = null; //设置初始主相机过渡区域
                return;
            }
            // The rewind walks back along the same line, so leaving halfway through a 2-second
            // blend takes 1 second to return.
            proc -= Time.deltaTime;
            Process();
        }
    }

    //更新插值
    private void Process()
    {
        // TempNode, when set, replaces StartNode as the base; the InfoNode rates are the same in
        // both branches.
        if (TempNode == null)
        {
            //更新镜头参数
            camera.fieldOfView = (StartNode.fov + InfoNode.fov * proc);
            smoothFollow.distance = (StartNode.Distance + InfoNode.Distance * proc);
            smoothFollow.height = (StartNode.Height + InfoNode.Height * proc);
            smoothFollow.heightDamping = (StartNode.HeightDamping + InfoNode.HeightDamping * proc);
            smoothFollow.rotationDamping = (StartNode.RotationDamping + InfoNode.RotationDamping * proc);
            smoothFollow.myRotation = (StartNode.MyRotation + InfoNode.MyRotation * proc);
            smoothFollow.centerOffsetX = (StartNode.CenterOffsetX + InfoNode.CenterOffsetX * proc);
            smoothFollow.centerOffsetY = (StartNode.CenterOffsetY + InfoNode.CenterOffsetY * proc);
        }
        else
        {
            //更新镜头参数
            camera.fieldOfView = (TempNode.fov + InfoNode.fov * proc);
            smoothFollow.distance = TempNode.Distance + InfoNode.Distance * proc;
            smoothFollow.height = (TempNode.Height + InfoNode.Height * proc);
            smoothFollow.heightDamping = (TempNode.HeightDamping + InfoNode.HeightDamping * proc);
            smoothFollow.rotationDamping = (TempNode.RotationDamping + InfoNode.RotationDamping * proc);
            smoothFollow.myRotation = (TempNode.MyRotation + InfoNode.MyRotation * proc);
            smoothFollow.centerOffsetX = (TempNode.CenterOffsetX + InfoNode.CenterOffsetX * proc);
            smoothFollow.centerOffsetY = (TempNode.CenterOffsetY + InfoNode.CenterOffsetY * proc);
        }
    }
    #endregion

    private void OnTriggerEnter(Collider collision)
    {
        if (collision.GetComponent<Collider>().gameObject.GetComponent<HKHeroL>() != null)
        {
            HKDebug.Log("英雄进来了", "g", "HKDEBUG");
            // Only colliders whose object has HKHeroL count; isEnter is set before EnterInit so
            // its same-zone early return keeps it true.
            isEnter = true;
            EnterInit();
        }
    }

    private void OnTriggerExit(Collider collision)
    {
        // Exits matter only for an active isRect zone; the hero leaving any other zone changes
        // nothing.
        if (info.isRect != true || curentChangeMainCamera != this)
            return;
        if (collision.GetComponent<Collider>().gameObject.GetComponent<HKHeroL>() != null)
        {
            HKDebug.Log("英雄出去了!", "g", "HKDEBUG");
            isEnter = false;
        }
    }
}
