/*
 * Primary rare-mount window with two tabs, info and special, each shown as a child window attached
 * under childObj. Tab clicks pass through OnTabButtonClick to OnMenuItemClick. That ignores the
 * tab already shown, and each open method closes the other tab's child window before attaching its
 * own. The window also owns the displayed mount model and its sound. Children receive this window
 * through init, and the window offers Show3DModel to place a model. OnClose clears the tab,
 * returns the model, closes both children and stops the sound.
 */
using GameCore;
using GameCoreLib;
using UnityEngine;


[HKUITypeDefine(WindowType = HKUIDefine.WindowType.RareMountsWindow, LayerType = WindowLayerType.PrimaryWindow)]
public class HKUIRareMountsWindow : HKUIWindowBase,HKGuideCommpant
{
    public void Awake()
    {
        EventDelegate.Add(m_backButton.onClick,OnBtnClick);
        
        
        // Registering both items as tabs routes their clicks into OnTabButtonClick.
        AddTabButton(menuItemInfo);
        AddTabButton(menuItemSpeical);
        
        // The currency bar is cleared and rebuilt with three treasure types before Refresh.
        treaSureManagerWin.treasureDefineList.Clear();
        treaSureManagerWin.treasureDefineList.Add(HKTreaSureDefine.TreaSureType.Gold);
        treaSureManagerWin.treasureDefineList.Add(HKTreaSureDefine.TreaSureType.fenzuan);
        treaSureManagerWin.treasureDefineList.Add(HKTreaSureDefine.TreaSureType.Diamond);
        treaSureManagerWin.Refresh();
        
    }

    private void OnBtnClick()
    {
        var currBtn = UIButton.current;
        if (currBtn == m_backButton)
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.RareMountsWindow);
        }
    }


    public override void OnTabButtonClick(HKUIMenuItem _menuClickItem)
    {
        base.OnTabButtonClick(_menuClickItem);
        OnMenuItemClick(_menuClickItem);
    }

    private void OnMenuItemClick(HKUIMenuItem _item)
    {
        // Clicking the current tab again does nothing, so its child window is not attached a
        // second time.
        if (currMenuItem == _item)
        {
            return;
        }

        if (_item == menuItemInfo)
        {
            OpenMountInfo();
        } else if (_item == menuItemSpeical)
        {
            OpenSpeical();
        }
    }


    public UIButton m_backButton;
    public HKUIMenuItem menuItemInfo;
    public HKUIMenuItem menuItemSpeical;
    
    /// <summary>
    /// Reset to null in OnClose, so the info tab selected in the next OnOpen passes the repeat
    /// check and its window is attached again.
    /// </summary>
    private HKUIMenuItem currMenuItem;

    public ParticleSystem effectUpLevelModel;
    public ParticleSystem effectUpStageModel;

    public GameObject childObj;

    public HKTreaSureManager treaSureManagerWin;
    public HKUINativeComponent effectUpModelParent;

    public HKUINativeComponent show3dModel;

    public AudioObject currMountAudio;
    
    public override void OnOpen()
    {
        HKSingletonMonoBehaviour<HKGuideManager>.GetInstance().Register(this, gameObject,GetType().FullName);
        base.OnOpen();
        OnTabButtonClick(menuItemInfo);
        // The info tab is flagged when IsCanUpLevel is true, and the special tab when
        // IsSpeicalShowRed is true.
        ChangeShowRed();
    }

    public void ChangeShowRed()
    {
        menuItemInfo.ShowRed(HKSingletonMonoBehaviour<HKRareMountsDataManager>.GetInstance().IsCanUpLevel());
        menuItemSpeical.ShowRed(HKSingletonMonoBehaviour<HKRareMountsDataManager>.GetInstance().IsSpeicalShowRed());
    }

    public override void OnClose()
    {
        base.OnClose();
        currMenuItem = null;
        // The model is handed back through RecoverMount instead of being destroyed here, and the
        // field is cleared.
        if (null != currModel)
        {
            HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().RecoverMount(currModel);
            currModel = null;
        }

        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.RareMountsInfoWindow);
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.RareMountsSpeicalWindow);

        StopAudio();

    }

    private void OpenMountInfo()
    {
        currMenuItem = menuItemInfo;
        // Closing the special window first keeps only one child window under childObj at a time.
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.RareMountsSpeicalWindow);
        var win = HKSingletonMonoBehaviour<HKUIManager>.GetInstance()
            .Attach<HKUIRareMountsInfo>(HKUIDefine.WindowType.RareMountsInfoWindow, this, childObj.transform,Vector3.zero);
        win.init(this);
        win.Show();
        
    }

    private void OpenSpeical()
    {
        currMenuItem = menuItemSpeical;
        
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.RareMountsInfoWindow);
        var win = HKSingletonMonoBehaviour<HKUIManager>.GetInstance()
            .Attach<HKUIRareMountsSpeical>(HKUIDefine.WindowType.RareMountsSpeicalWindow, this, childObj.transform,
                Vector3.zero);
        win.init(this);
        win.Show();
    }

    [HideInInspector] public GameObject currModel;

    /// <summary>
    /// Replaces currModel, places the model with the row's UI transform, plays "Birth" and restarts
    /// the mount sound.
    /// </summary>
    public void Show3DModel(table_zuoqi_avatar _zuoqiAvatarData)
    {
        currModel =
            HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().AddMountToUI(_zuoqiAvatarData.avatar, "HKSpriteLayer");

        if (null != currModel && null != show3dModel)
        {
            var pos = _zuoqiAvatarData.Ui_position_vector3;
            // Only z is changed: the table value plus 500, so z 0 becomes 500.
            pos = new Vector3(pos.x, pos.y, pos.z + 500);

            var angle = _zuoqiAvatarData.Ui_angle_vector3;
            var scale = _zuoqiAvatarData.Ui_scale_vector3;

            show3dModel.SetNativeModel(currModel, NativeModelType.RoleModel, (_o) =>
                {
                    GameObject.Destroy(_o);
                }).SetLocalScale(scale.x).SetLocalPos(pos.x, pos.y, pos.z).SetLocalEulerAngles(angle.x, angle.y, angle.z)
                .SetDrag(true);

            currModel.GetComponent<Animator>().Play("Birth");
            
            StopAudio();
            // The previous sound is stopped first, and a new one plays only when the clip name is
            // non-empty.
            if (_zuoqiAvatarData.zuoqi_audio.Length > 0)
            {
                currMountAudio = HKAudio.Play(_zuoqiAvatarData.zuoqi_audio);
            }
            
            
        }
    }


    public void StopAudio()
    {
        if (null != currMountAudio && null != currMountAudio.subItem)
        {
            currMountAudio.Stop();
        }
    }

    /// <summary>
    /// Both guide callbacks have empty bodies, although OnOpen registers this window with the guide
    /// manager.
    /// </summary>
    public void GuideProgress(HKGuideBaseData _baseData)
    {
    }

    public void GuideClear()
    {
    }

}
