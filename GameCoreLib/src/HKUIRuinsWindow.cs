/*
 * Main ruins window. OnOpen fills the entry cards from the cbdg table in order, shows the first
 * row's two 3D models and requests main info. SetData then applies the rank, the lock, guild
 * counts, a recommended card and a countdown. Clicking a card opens the enter tip with the current
 * lock scene id. The countdown runs as a repeating one-second invoke that SetData, OnClose and its
 * own expiry cancel.
 */
using System.Collections.Generic;
using UnityEngine;
using GameCoreLib;

[HKUITypeDefine(WindowType = HKUIDefine.WindowType.RuinsWindow, LayerType = WindowLayerType.ModalWindow)]
public class HKUIRuinsWindow : HKUIWindowBase, HKGuideCommpant
{
    public UIButton btnClose;

    public UILabel labelRank;
    public UILabel labelCountDown;

    public UIButton btnRank;
    public UIButton btnTask;

    public HKUINativeComponent show3dModel1;
    public HKUINativeComponent show3dModel2;

    public HKUIRuinsItem[] items;
    public HKUIRuinsEnterTip enterTip;

    int lockSceneId;
    int countDown;
    void HKGuideCommpant.GuideProgress(HKGuideBaseData _baseData)
    {
    }
    void HKGuideCommpant.GuideClear()
    {
    }
    public void Awake()
    {
        HKSingletonMonoBehaviour<HKGuideManager>.GetInstance().Register(this, gameObject, GetType().FullName);
        SetTitle(HKModuleDefine.moduleType.Ruins);
        HKSingletonMonoBehaviour<HKGuideManager>.GetInstance().Register(this, gameObject, GetType().FullName);

        EventDelegate.Add(btnClose.onClick, OnBtnClick);
        EventDelegate.Add(btnRank.onClick, OnBtnClick);
        EventDelegate.Add(btnTask.onClick, OnBtnClick);
        for (int i = 0; i < items.Length; i++) {
            items[i].OnItemClick += OnItemClick;
        }
    }
    public override void OnOpen()
    {
        base.OnOpen();
        enterTip.gameObject.SetActive(false);
        SetRuinsItems();
        ResetBtnRed();
        HKRequestRuinsManager.RequestMainInfo();
    }

    public override void OnClose()
    {
        base.OnClose();
        // Stops the countdown so it does not keep ticking while the window is closed.
        CancelInvoke("UpdatePassTime");
        DataBaseManager<HKJingJiChangDataManager, table_xianxue_rank_reward>.GetInstance().ResetJingjichangWinSingleItemRed(HKModuleDefine.moduleType.Ruins);
    }

    void OnBtnClick()
    {
        UIButton item = UIButton.current;
        if (item == btnClose) {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.RuinsWindow);
        } else if (item == btnRank) {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.RuinsRankWindow, false);
        } else if (item == btnTask) {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.RuinsTaskWindow, false);
        }
    }
    public void ResetBtnRed()
    {
        btnTask.GetComponent<HKUIButton>().IsShowTips = HKSingletonMonoBehaviour<HKRuinsRedManager>.GetInstance().CheckTaskRed();
    }
    void OnItemClick(HKUIRuinsItem _item)
    {
        // Passes lockSceneId as last set by SetData; before any SetData call it is 0, meaning no
        // lock.
        enterTip.Open(_item.GetCurrData(),lockSceneId);
    }

    public void SetData(int _countDown,int _ladderRank,int _lockSceneId)
    {
        // Cancelling first keeps a second InvokeRepeating from stacking on a running one, which
        // would tick twice per second.
        CancelInvoke("UpdatePassTime");
        countDown = _countDown;
        lockSceneId = _lockSceneId;
        labelRank.text = _ladderRank <= 0 ? HKI18NDefine.RuinsTitle15 : _ladderRank.ToString();
        HKUIRuinsItem item;
        HKUIRuinsItem recommendItem = null;
        HKUIRuinsItem itemFirst = null;
        // Reads each card's currData, so SetRuinsItems (run in OnOpen) must come first. Guild
        // counts come from ruinsItemDic keyed by scene_id.
        for (int i = 0; i < items.Length; i++) {
            item = items[i];
            int sceneId = item.GetCurrData().scene_id;
            item.ShowLockObj(_lockSceneId == sceneId);
            item.SetGuildEnterNum(HKSingletonMonoBehaviour<HKRuinsDataManager>.GetInstance().ruinsItemDic[sceneId].guildNum);
            // The recommended card has the smallest condition_params not below the rank. Example:
            // rank 15 with cards at 0, 10, 50 and 100 leaves 50 and 100 eligible, and 50 is
            // picked.
            if (_ladderRank <= item.GetCurrData().condition_params) {
                if (null == recommendItem || (null != recommendItem && item.GetCurrData().condition_params < recommendItem.GetCurrData().condition_params)) {
                    recommendItem = item;
                }
            }
            // If several cards have condition_params 0, the last one wins.
            if (item.GetCurrData().condition_params == 0) {
                itemFirst = item;
            }
        }
        // With no eligible card, or no rank, the card with condition_params 0 is recommended
        // instead; this fallback needs such a card to exist.
        if (null == recommendItem || _ladderRank <= 0)
            recommendItem = itemFirst;
        recommendItem.ShowRecommend(true);
        // Example: countDown 2 shows 2, then 1 one second later. The third tick shows the finished
        // text and cancels.
        if (countDown > 0)
            InvokeRepeating("UpdatePassTime", 0, 1);
        else
            labelCountDown.text = HKI18NDefine.RuinsTitle13;
    }

    void SetRuinsItems()
    {
        List<table_cbdg_data> list = DataBaseManager<HKcbdgDataManager, table_cbdg_data>.GetInstance().GetDataAll();
        for (int i = 0; i < items.Length; i++) {
            // The table list needs at least as many rows as there are cards. Card i gets row i and
            // the 1-based index that selects its description.
            items[i].SetData(list[i], i + 1);
        }

        Set3DModel(list[0]);
    }

    public void Set3DModel(table_cbdg_data _data)
    {
        GameObject newObj = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().AddAvatarIdToUI(_data.avatar1);
        if (null != newObj) {
            // Each model is configured only when its avatar object was created; scale, position
            // and angles come from that model's own fields in the row.
            show3dModel1.SetNativeModel(newObj, NativeModelType.RoleModel, o => { GameObject.Destroy(o); }).
            SetLocalScale(_data.ui_scale1).SetLocalPos(CommonTools.parseParamVector3(_data.ui_postion1)).SetLocalEulerAngles(CommonTools.parseParamVector3(_data.ui_angle1)).SetDrag(false);
        }
        GameObject newObj2 = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().AddAvatarIdToUI(_data.avatar2);
        if (null != newObj2) {
            show3dModel2.SetNativeModel(newObj2, NativeModelType.RoleModel, o => { GameObject.Destroy(o); }).
            SetLocalScale(_data.ui_scale2).SetLocalPos(CommonTools.parseParamVector3(_data.ui_postion2)).SetLocalEulerAngles(CommonTools.parseParamVector3(_data.ui_angle2)).SetDrag(false);
        }
    }

    void UpdatePassTime()
    {
        if (countDown <= 0) {
            labelCountDown.text = HKI18NDefine.RuinsTitle13;
            CancelInvoke("UpdatePassTime");
            return;
        }
        // Shows the remaining time before decrementing, so the first tick displays the full
        // countDown.
        labelCountDown.text = string.Format("[ff0000]{0}[-]", CommonTools.GetTimeStr(countDown));
        countDown -= 1;
    }
}
