using UnityEngine;
using GameCoreLib;

/// <summary>
/// The ride button of the rare mount scene: mounts or dismounts the hero, and shows the state the
/// hero is in.
/// </summary>
[HKUITypeDefine(WindowType = HKUIDefine.WindowType.MountRideWindow, LayerType = WindowLayerType.ModalWindow)]
public class HKUIMountRideWindow : HKUIWindowBase
{
    public UIButton btnRide;
    public UIButton btnDown;

    void Awake()
    {
        if (btnRide != null) EventDelegate.Add(btnRide.onClick, OnBtnClick);
        if (btnDown != null) EventDelegate.Add(btnDown.onClick, OnBtnClick);
    }

    public override void OnOpen()
    {
        base.OnOpen();
        SetBtnMountState();
    }

    /// <summary>
    /// Ride shows while on foot, dismount while riding.
    /// </summary>
    public void SetBtnMountState()
    {
        bool riding = HKSingletonMonoBehaviour<HKRareMountsDataManager>.GetInstance().currShowMountAvatarId > 0;
        if (btnRide != null) btnRide.gameObject.SetActive(!riding);
        if (btnDown != null) btnDown.gameObject.SetActive(riding);
    }

    void OnBtnClick()
    {
        UIButton btn = UIButton.current;
        if (btn == btnRide)
        {
            HKSingletonMonoBehaviour<HKRareMountsDataManager>.GetInstance().ReqSceneMountUp(true);
        }
        else if (btn == btnDown)
        {
            HKSingletonMonoBehaviour<HKRareMountsDataManager>.GetInstance().ReqSceneMountUp(false);
        }
    }
}
