/*
 * Drives the detail panel for the mercenary currently picked in the parent window. Show stores the
 * list-item model and then refreshes the fight buttons, the 3D model, the halo icon and the
 * recruit red dot, in that order. Every later refresh reads the stored model. The recruit, preview
 * and fight buttons share one click handler that tells them apart by the clicked button. The 3D
 * model and its voice clip are rebuilt only when the avatar id changes. Hide stops the clip and
 * clears the cached id, so the next Show rebuilds the model.
 */
using GameCoreLib;
using System;
using UnityEngine;

public class HKUIMercen3dModelUI : MonoBehaviour
{
    public HKUIMercenWindowManager parentWin;
    public UIButton btnMercenPreview;
    public UISprite spriteHalo;
    public UILabel labelHaloName;
    public UILabel labelHaloLevel;
    public UISprite spriteHaloRedTip;
    public GameObject haloLockObj;
    public UIGrid gridBtns;
    public UILabel labelPower;
    public UIButton btnMercenRecruit;
    public UIButton btnFigth;
    public GameObject btnFighting;

    private HKUIMercensListItemModel currModel;
    private string currShowAvatarId;
    public HKUINativeComponent show3dModel;
    public HKUINativeComponent show3dModelHalo;
    public ParticleSystem effectBG;
    public HKShowSuperTequanButton tequanBtn_power;
    AudioObject currMercenAudio;

    void Awake()
    {      
        // All three buttons share OnBtnClick, which compares UIButton.current against each field,
        // so a new button needs both a registration here and a branch there.
        EventDelegate.Add(btnMercenRecruit.onClick, OnBtnClick);
        EventDelegate.Add(btnMercenPreview.onClick, OnBtnClick);
        EventDelegate.Add(btnFigth.onClick, OnBtnClick);
        UIEventListener.Get(spriteHalo.gameObject).onClick += OnSpriteHaloClick;
    }
    void OnBtnClick()
    {
        // UIButton.current refers to the button whose onClick list is being run, so it is only
        // meaningful inside this callback.
        UIButton _btn = UIButton.current;
        if (_btn == btnFigth)
        {
            // Only sends the request with the selected mercenary's id; the Fight/Fighting buttons
            // change only when RefreshFightState runs again.
            HKRequestManager.getInstance().MercenIndex(currModel.mercenBaseData.id);
        }
        else if (_btn == btnMercenRecruit)
        {
            // The destiny window opens only when the NormalZhaoMu module is open; otherwise the
            // player gets a tips message and nothing opens.
            if (HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.NormalZhaoMu))
            {
                GameObject _win = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.DestinyWindow);
                if (null != _win)
                {
                    HKDestinyWindow _destinyWin = _win.GetComponent<HKDestinyWindow>();
                    _destinyWin.SetData(HKCustomDefine.祭坛类型.佣兵祭坛);
                }
            }
            else
            {
                HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(HKI18NDefine.MoreStrongTips8);
            }
        }
        else if (_btn == btnMercenPreview)
        {
            HKUIMercensPreviewWindow win = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<HKUIMercensPreviewWindow>(HKUIDefine.WindowType.MercenPreviewWindow);
            // The preview window receives the same model this panel is showing.
            if (null != win) { win.SetData(currModel); }
        }
    }
    public void InitData(HKUIMercenWindowManager _parentWin)
    {
        parentWin = _parentWin;
    }

    public void Show(HKUIMercensListItemModel _data)
    {
        // The refresh calls below and the other public refresh methods dereference currModel, so
        // Show must run before any of them.
        currModel = _data;
        RefreshFightState();
        Show3dModel();
        SetMercenHalo();
        SetRecruitRed();
    }

    public void SetRecruitRed()
    {
        // This red dot comes from the recruit manager's own check and does not depend on the
        // selected mercenary.
        btnMercenRecruit.GetComponent<HKUIButton>().IsShowTips = HKSingletonMonoBehaviour<HKMercenRecruitManager>.GetInstance().VerifyRecruitTips();
    }
    /// <summary>
    /// 佣兵光环
    /// </summary>
    private void SetMercenHalo()
    {
        // _bool is always true, so the two SetActive calls below reduce to showing the labels
        // exactly when the mercenary is owned.
        bool _bool = true;
        // An unowned mercenary shows its configured default halo at level 1; an owned one uses the
        // server-side halo id and level, e.g. haloId 7 at haloLevel 3.
        int _haloId = currModel.mercenData.halo;
        int _haoLV = 1;
        if (currModel.IsGet)
        {
            _haloId = currModel.mercenBaseData.haloId;
            _haoLV = currModel.mercenBaseData.haloLevel;
        }
        table_mercen_halo _data = DataBaseManager<HKMercenHaloManager, table_mercen_halo>.GetInstance().GetMercenHaloById(_haloId, _haoLV);
        HKIconManager.SetImage(spriteHalo, HKAtlasDefine.ITEM_ICON_N, _data.icon);
        bool _isGet = currModel.IsGet;
        // The name and level labels are only written for owned mercenaries; for unowned ones they
        // are hidden below, so their old text is never seen.
        if (_isGet)
        {
            labelHaloName.text = _data.halo_name_i18n;
            labelHaloLevel.text = String.Format("Lv.{0}", _data.halo_level) ;
        }
        haloLockObj.SetActive(!_isGet);
        // An unowned halo is shown blacked out under the lock overlay.
        CommonTools.SetSpriteBlack(spriteHalo, !_isGet);
        labelHaloName.gameObject.SetActive(_bool == _isGet);
        labelHaloLevel.gameObject.SetActive(_bool == _isGet);

        ChangeButtonRed();
    }
    public void RefreshFightState()
    {
        // For an owned mercenary exactly one of Fight/Fighting is visible; for an unowned one both
        // are hidden.
        if (currModel.IsGet)
        {
            btnFigth.gameObject.SetActive(!currModel.IsFight);
            btnFighting.gameObject.SetActive(currModel.IsFight);

            if (!currModel.IsFight)
            {
                // The Fight button gets a red tip only when no mercenary is set to fight yet
                // (mercenFightId <= 0).
                btnFigth.GetComponent<HKUIButton>().IsShowTips = HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().mercenFightId <= 0;
            }
        }
        else
        {
            btnFigth.gameObject.SetActive(false);
            btnFighting.gameObject.SetActive(false);
        }
        labelPower.text = currModel.Power.ToString();
        // The grid is re-laid out because the set of active buttons may have changed just above.
        gridBtns.Reposition();
        tequanBtn_power.RefershDes();
    }

    /// <summary>
    /// 显示当前正在进行查看的佣兵
    /// </summary>
    public void Show3dModel()
    {
        table_mercen_model _model = currModel.mercenData;
        // If the avatar is already shown, the model rebuild, the voice clip, the halo refresh and
        // the background move are all skipped.
        if (_model.avatarid.Equals(currShowAvatarId))
        {
            return;
        }
        currShowAvatarId = _model.avatarid;

        // The previous voice clip is stopped before a new one starts; an empty mercen_audio plays
        // nothing.
        StopAudio();
        if (_model.mercen_audio.Length > 0)
        {
            currMercenAudio = HKAudio.Play(_model.mercen_audio);
        }

        // The model comes from the sprite manager with its projector turned off before it is
        // placed in the UI.
        HKMercenL _mercenL = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().AddMercenObjToUI(_model.id, 1);
        if (null != _mercenL)
            _mercenL.SetProjector(false);
        if (null != _mercenL
            && null != show3dModel)
        {
            //3D模型的创建
            show3dModel.SetNativeModel(_mercenL.gameObject, NativeModelType.RoleModel, (_o) =>
            {
                // Destroys whatever object the native component hands back through this callback.
                Destroy(_o);
            })
            .SetLocalScale(_model.ui_scale_vector3.x)
            .SetLocalPos(_model.ui_position_vector3.x, _model.ui_position_vector3.y, _model.ui_position_vector3.z)
            .SetLocalEulerAngles(_model.ui_angle_vector3.x, _model.ui_angle_vector3.y, _model.ui_angle_vector3.z)
            .SetDrag(true);
        }
        RefreshHalo(currModel.mercenBaseData);
        // The background effect keeps its x and y and sits 500 units behind the model on z, e.g. a
        // model z of -200 puts the effect at 300.
        effectBG.transform.localPosition = new Vector3(effectBG.transform.localPosition.x, effectBG.transform.localPosition.y, _model.ui_position_vector3.z + 500f);
    }
    /// <summary>
    /// 光环模型
    /// </summary>
    public void RefreshHalo(HKMercenBaseData _data)
    {
        //佣兵已获得时才显示光环模型
        show3dModelHalo.gameObject.SetActive(currModel.IsGet);
        // For an unowned mercenary the halo model is hidden and nothing more is done.
        if (!currModel.IsGet) { return; }

        table_mercen_model _model = currModel.mercenData;
        int _haloId = _model.halo;
        // Without base data the configured default halo id from the model table is used.
        if (null != _data)
        {
            _haloId = _data.haloId;
        }
    }
    public void StopAudio()
    {
        if (null != currMercenAudio) { currMercenAudio.Stop(); }
    }
    public void Hide()
    {
        StopAudio();
        // Clearing the cached id makes the next Show3dModel rebuild the model even for the same
        // avatar.
        currShowAvatarId = string.Empty;
    }

    /// <summary>
    /// 激活成功后逻辑
    /// </summary>
    /// <param name="_baseData"></param>
    public void OnActivationBack(HKMercenBaseData _baseData)
    {
        // Activation results for any mercenary other than the one shown are ignored.
        if (currModel.mercenData.mercen_id != _baseData.model.mercen_id) { return; }
        RefreshFightState();
    }

    void OnSpriteHaloClick(GameObject _go)
    {
        // Halo clicks open the halo child window only for an owned mercenary.
        if (currModel.IsGet)
        {
            HKMercenNetData.OpenChildWin(HKModuleDefine.moduleType.MercenHalo, null);
        }
    }

    /// <summary>
    /// 光环升级按钮
    /// </summary>
    public void ChangeButtonRed()
    {
        // The halo upgrade tip shows only when the mercenary is owned and the red manager's
        // single-halo check passes.
        CommonTools.SetActive(spriteHaloRedTip, currModel.IsGet && HKSingletonMonoBehaviour<HKMercenRedManager>.GetInstance().MercenHaloSingleTip(currModel.mercenBaseData));
    }
}
