/*
 * Modal window for one mercenary's halo. It shows the current halo, its two properties at this and
 * the next level, and the items needed to upgrade or change it. It sends upgrade, auto-upgrade and
 * change requests after local checks. SetData is the only refresh path: Show calls it, and
 * SetDataForUpGradeBack calls it again when a result arrives for the same mercenary id. currData
 * and currHaloData are set there and read by every request method, so Show must run first. When
 * items run short, event 1153 is broadcast with item id, needed count and this window type, and no
 * request is sent.
 */
using GameCoreLib;
using UnityEngine;

[HKUITypeDefine(WindowType = HKUIDefine.WindowType.MercenHaloWindow, LayerType = WindowLayerType.ModalWindow)]
public class HKUIMercenHaloUI : HKUIWindowBase
{
    public GameObject closeObj;
    public UIButton btnClose;
    public UISprite spriteHalo;
    public UILabel labelHaloName;
    public UILabel labelLv;
    public HKUIItem itemChange;
    public ParticleSystem changeHaloEffect;
    public UIButton btnPreview;
    public UIButton btnChange;
    public UILabel labelCurrLv;
    public UILabel labelNextLv;
    public UILabel labeladd_pro_type1;
    public UILabel labelCurrProperty1;
    public UILabel labelNextProperty1;
    public UILabel labeladd_pro_type2;
    public UILabel labelCurrProperty2;
    public UILabel labelNextProperty2;
    public HKUIItem itemDebris;
    public UIButton btnUpLevel;
    public UIButton btnAutoUpLevel;
    HKMercenBaseData currData;
    table_mercen_halo currHaloData;

    void Awake()
    {
        // The background object and the close button both close this window.
        UIEventListener.Get(closeObj).onClick += OnCloseWin;
        UIEventListener.Get(btnClose.gameObject).onClick += OnCloseWin;
        EventDelegate.Add(btnPreview.onClick, OnBtnClick);
        EventDelegate.Add(btnChange.onClick, OnBtnClick);
        EventDelegate.Add(btnUpLevel.onClick, OnBtnClick);
        EventDelegate.Add(btnAutoUpLevel.onClick, OnBtnClick);
    }

    void OnBtnClick()
    {
        UIButton _button = UIButton.current;
        // The two upgrade buttons differ only in the _type they pass: 0 for a normal upgrade, 1
        // for auto.
        if (_button == btnUpLevel)
        {
            ReqUpLevel(0);
        }
        else if (_button == btnAutoUpLevel)
        {
            ReqUpLevel(1);
        }
        else if (_button == btnPreview)
        {
            ReqPreview();
        }
        else if (_button == btnChange)
        {
            ReqChange();
        }
    }

    public void Show(HKUIMercensListItemModel _data)
    {
        SetData(_data.mercenBaseData);
    }

    /// <summary>
    /// 页面初始化
    /// </summary>
    private void SetData(HKMercenBaseData _baseData)
    {
        currData = _baseData;
        // The row for the current halo id and level is dereferenced directly below.
        currHaloData = DataBaseManager<HKMercenHaloManager, table_mercen_halo>.GetInstance().GetMercenHaloById(currData.haloId, currData.haloLevel);
        labelHaloName.text = currHaloData.halo_name_i18n;
        labelLv.text = string.Format("Lv.{0}", _baseData.haloLevel);

        HKIconManager.SetImage(spriteHalo, HKAtlasDefine.ITEM_ICON_N, currHaloData.icon);
        // Item 3402 and the MercenHaloRandom count shown here are the same id and count that
        // ReqChange checks, so both places must stay in step.
        itemChange.SetData(3402, CommonTools.HKUIItemType.ShowAutoTip, HKUIDefine.WindowType.MercenHaloWindow);
        itemChange.SetLabelContrastNeedNum(HKMercensDefine.MercenHaloRandom);
        // Every refresh calls this with false; only the halo-replaced result path calls it with
        // true after refreshing.
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(changeHaloEffect, false);
        labelCurrLv.text = string.Format("Lv.{0}", _baseData.haloLevel);
        labeladd_pro_type1.text = string.Format("{0} :", HKMercensDefine.GetHaloPropertyNameById(currHaloData.add_pro_type1));
        labeladd_pro_type2.text = string.Format("{0} :", HKMercensDefine.GetHaloPropertyNameById(currHaloData.add_pro_type2));
        // Property 1 passes through ConvertAddValue, while property 2 is shown as its raw value.
        labelCurrProperty1.text = string.Format("+{0}", CommonTools.ConvertAddValue(currHaloData.add_value1));
        labelCurrProperty2.text = string.Format("+{0}", currHaloData.add_value2);

        table_mercen_halo _nextMercenHaloData = DataBaseManager<HKMercenHaloManager, table_mercen_halo>.GetInstance().GetMercenHaloById(currData.haloId, currData.haloLevel + 1);
        // A missing next-level row means the halo is at max level, e.g. level 10 with no level-11
        // row shows the max text and clears both next-property labels.
        if (_nextMercenHaloData != null)
        {
            labelNextLv.text = string.Format("Lv.{0}", currData.haloLevel + 1);
            labelNextProperty1.text = string.Format("+{0}", CommonTools.ConvertAddValue(_nextMercenHaloData.add_value1));
            labelNextProperty2.text = string.Format("+{0}", _nextMercenHaloData.add_value2);
        }
        else
        {
            // The brackets are NGUI colour markup: [ff0000] starts red and [-] ends it.
            labelNextLv.text = "[ff0000]Max level reached[-]";
            labelNextProperty1.text = string.Empty;
            labelNextProperty2.text = string.Empty;
        }

        itemDebris.SetData(currHaloData.halo_debris_id, CommonTools.HKUIItemType.ShowAutoTip, HKUIDefine.WindowType.MercenHaloWindow);
        // The debris count shown is the current row's cost to reach the next level.
        itemDebris.SetLabelContrastNeedNum(currHaloData.next_level_debris);

        // Both upgrade buttons share the red-tip check that the 3D model panel also uses for its
        // halo tip.
        bool _recomHalo = HKSingletonMonoBehaviour<HKMercenRedManager>.GetInstance().MercenHaloSingleTip(currData);
        btnUpLevel.GetComponent<HKUIButton>().IsShowTips = _recomHalo;
        btnAutoUpLevel.GetComponent<HKUIButton>().IsShowTips = _recomHalo;
    }

    /// <summary>
    /// 光环升级请求;_type=0为普通升级，_type=1为自动升级
    /// </summary>
    private void ReqUpLevel(int _type)
    {
        // The checks run in order (module open, level cap, debris) and the first failure returns
        // without sending a request.
        bool _isOpen = HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.MercenHalo);
        if (!_isOpen)
        {
            table_model_open _data = DataBaseManager<HKModuleOpenManager, table_model_open>.GetInstance().GetModuleOpenDataByModuleId(HKModuleDefine.moduleType.MercenHalo);
            string _strTips = string.Format("Lv. {0} {1} unlocked", _data.unlock_level, _data.model_name_i18n);
            HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(_strTips);
            return;
        }

        // The halo may not pass the mercenary's level, e.g. halo 5 on a level-5 mercenary is
        // blocked while halo 4 may upgrade.
        if (currHaloData.halo_level >= currData.level)
        {
            HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("Halo level cannot exceed merc level");
            return;
        }

        int _currDebrisNum = CommonTools.GetHaveNum(currHaloData.halo_debris_id);
        int _needDebrisNum = currHaloData.next_level_debris;
        // When debris is short, the event carries the debris id, the needed count and this window
        // type instead of a request.
        if (_needDebrisNum > _currDebrisNum)
        {
            object[] _objs = new object[3] { currHaloData.halo_debris_id, _needDebrisNum, HKUIDefine.WindowType.MercenHaloWindow };
            HKEventSystem.getInstance().broadcastEvent(1153, _objs);
            return;
        }
        // The request uses the model's mercen_id, while the reply is matched on currData.id in
        // SetDataForUpGradeBack.
        HKRequestManager.getInstance().MerceHaloUpdate(currData.model.mercen_id, _type);
    }

    /// <summary>
    /// 预览光环界面
    /// </summary>
    private void ReqPreview()
    {
        HKUIMercenHaloPreviewWindow win = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<HKUIMercenHaloPreviewWindow>(HKUIDefine.WindowType.MercenHaloPreviewWindow);
        if (null != win) { win.Show(currData.haloLevel); }
    }

    /// <summary>
    /// 请求更改光环
    /// </summary>
    private void ReqChange()
    {
        // Changing needs MercenHaloRandom of item 3402; a shortfall broadcasts the same event as a
        // debris shortfall.
        int _currChangeHaloNum = CommonTools.GetHaveNum(3402);
        int _currNeedChangeNum = HKMercensDefine.MercenHaloRandom;
        if (_currNeedChangeNum > _currChangeHaloNum)
        {
            object[] _objs = new object[3] { 3402, HKMercensDefine.MercenHaloRandom, HKUIDefine.WindowType.MercenHaloWindow };
            //打开“飞道具”
            HKEventSystem.getInstance().broadcastEvent(1153, _objs);
            return;
        }
        table_item_model _itemData = DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().GetItemDataById(3402);
        HKSingletonMonoBehaviour<HKDialogTools>.GetInstance().openCommonDialogWindow(
            (bool _isok, object _returnObj) =>
            {
                // The callback reads currData when the player confirms, and the request goes out
                // only on confirm.
                if (_isok)
                {
                    HKRequestManager.getInstance().MercenGetHalo(currData.model.mercen_id);
                }
            }, string.Format("Spend [77e8ef]{0}[-] {1} to replace current halo with new one", HKMercensDefine.MercenHaloRandom, _itemData.name_i18n),
            null, "Cancel", "Confirm", NGUIText.Alignment.Center, false, true, true);

    }
    public void SetDataForUpGradeBack(HKMercenBaseData _currData, int _backType)
    {
        // Results for any other mercenary id are ignored.
        if (currData.id != _currData.id) { return; }
        HKAudio.Play("Sound_UI_Fx_SpriteUpgrade");
        // The page is refreshed before the messages, so the new halo row is already loaded.
        SetData(_currData);
        // Back type 0 reports an upgrade, 1 names the new halo and plays the change effect, and
        // any other value only refreshes.
        if (_backType == 0) 
        {
            //光环升级成功
            HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("Upgraded");
        }else if (_backType == 1)
        {
            table_mercen_halo _haloData = DataBaseManager<HKMercenHaloManager, table_mercen_halo>.GetInstance().GetMercenHaloById(_currData.haloId, _currData.haloLevel);
            HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(string.Format("Halo replaced with {0}", _haloData.halo_name_i18n));
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(changeHaloEffect, true);
        }
    }

    private void OnCloseWin(GameObject go)
    {
        // Closes through HKMercenNetData's child-window helper instead of calling the UI manager
        // directly.
        HKMercenNetData.CloseChildWin(HKUIDefine.WindowType.MercenHaloWindow);
    }


}
