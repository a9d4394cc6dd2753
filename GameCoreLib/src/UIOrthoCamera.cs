/*
 * Keeps an orthographic camera sized so that each screen pixel spans the transform's lossy y scale
 * in world units. Start caches the camera and transform and forces orthographic mode. Update then
 * recomputes the size every frame, which relies on Start having filled both caches first.
 */
using UnityEngine;
using XLua;

[AddComponentMenu("NGUI/UI/Orthographic Camera")]
[RequireComponent(typeof(Camera))]
[ExecuteInEditMode]
public class UIOrthoCamera : MonoBehaviour
{
	private Camera mCam;
	private Transform mTrans;

	private static XLua.DelegateBridge _c__Hotfix0_ctor;
    private static XLua.DelegateBridge __Hotfix0_Start;
    private static XLua.DelegateBridge __Hotfix0_Update;

    
    public UIOrthoCamera()
    {
        XLua.DelegateBridge _c__Hotfix0_ctor = UIOrthoCamera._c__Hotfix0_ctor;
        if (_c__Hotfix0_ctor == null)
            return;
        _c__Hotfix0_ctor.__Gen_Delegate_Imp50((object) this);
    }

    private void Start()
    {
        DelegateBridge hotfix = __Hotfix0_Start;
        if (hotfix != null)
        {
            hotfix.__Gen_Delegate_Imp50((object) this);
        }
        else
        {
            this.mCam = this.GetComponent<Camera>();
            this.mTrans = this.transform;
            this.mCam.orthographic = true;
        }
    }

    private void Update()
    {
        DelegateBridge hotfix = __Hotfix0_Update;
        if (hotfix != null)
        {
            hotfix.__Gen_Delegate_Imp50((object) this);
        }
        else
        {
            // For example, a full-screen viewport (yMin 0, yMax 1) on a 1080-pixel screen with
            // lossy y scale 0.002 gives (1080 - 0) * 0.5 * 0.002 = 1.08.
            float num1 = this.mCam.rect.yMin * (float) Screen.height;
            float num2 = this.mCam.rect.yMax * (float) Screen.height;
            float a = (num2 - num1) * 0.5f * this.mTrans.lossyScale.y;
            // Writing the size only on a real change avoids setting the camera every frame.
            if (Mathf.Approximately(this.mCam.orthographicSize, a))
                return;
            this.mCam.orthographicSize = a;
        }
    }
}
