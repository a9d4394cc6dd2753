/*
 * Shows one game-system card and routes its clicks. SetData stores the CardUnit, fills the icon
 * and labels, and refreshes the red dot and description via SetRed. It then either shows the lock
 * panel with the button off, or turns the button on and fills up to three rewards into the grid.
 * OnClick acts only for an unlocked unit flagged isDevelpoment, and routes by moduleType or
 * MainWindow: an activity click, a set of windows plus an event, an event alone, or opening the
 * main window.
 */
using System.Collections.Generic;
using UnityEngine;

public class HKUIOtherSystemCard : MonoBehaviour
{
    /// <summary>
    /// Set by SetData; SetRed and SetDes read it without a null check, so they need SetData called
    /// first, while OnClick tolerates null.
    /// </summary>
    private CardUnit currentUnit;
    /// <summary>
    /// Caller-filled data for one card. isDevelpoment starts true and, together with isUnClock,
    /// gates OnClick; at most the first three rewardsList entries are shown.
    /// </summary>
    public class CardUnit
    {
        public string SystemName;
        public string SystemDesc;
        public string IconName;
        public int UnLockLv;
        public bool isDevelpoment = true;
        public bool isUnClock;
        public HKModuleDefine.moduleType moduleType;
        public HKUIDefine.WindowType MainWindow;
        public List<RewardItem> rewardsList = new List<RewardItem>();
        public JingJiChangWindow.GroupStyle currGroupStyle;
        public bool isShowTips;

        public string lockTip;
    }

    public UITexture icon;
    public UILabel NameUiLabel;
    public UILabel labelDesc;
    public UILabel ChanChuLabel;
    public HKUIKeyValueUnit LockUnit;
    public UIGrid rewardGrid;
    public GameObject rewardClone;
    public UISprite spriteTips;

    public HKEffectProgress effectProgress;

    public void SetData(CardUnit _unit)
    {
        currentUnit = _unit;
        gameObject.name = ((int)_unit.moduleType).ToString();
        icon.mainTexture = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetNormalTexture(_unit.IconName);
        CommonTools.SetButtonSpriteName(GetComponent<UIButton>(), _unit.IconName);
        NameUiLabel.text = _unit.SystemName;
        if (ChanChuLabel != null)
        {
            ChanChuLabel.text = _unit.SystemDesc;
        }

        // Runs before the lock branch: SetDes turns labelDesc on, and the locked branch below
        // turns it off again, so only unlocked cards keep the description visible.
        SetRed();
        if (!_unit.isUnClock)
        {
            LockUnit.gameObject.SetActive(true);
            LockUnit.SetValue(_unit.lockTip);
            GetComponent<UIButton>().enabled = false;
            labelDesc.gameObject.SetActive(false);

        }
        else
        {
            GetComponent<UIButton>().enabled = true;
            GetComponent<UIButton>().normalSprite = _unit.IconName;
            LockUnit.gameObject.SetActive(false);
            if (_unit.rewardsList.Count > 0)
            {

                // Reward objects come from this list via GetNewItemObj together with rewardClone;
                // the list is then passed to UnActiveUnuseItem and the grid is laid out again.
                var ItemListForReward = HKSingletonInst<HKNGUIGridTools>.GetInstance().GetCanUseItemList(rewardGrid.gameObject);
                // Caps the shown rewards at three: 5 rewards give count 3, and 2 rewards give 2.
                int count = _unit.rewardsList.Count > 3 ? 3 : _unit.rewardsList.Count;
                for (int i = 0; i < count; ++i)
                {
                    var obj = HKSingletonInst<HKNGUIGridTools>.GetInstance().GetNewItemObj(ItemListForReward, rewardGrid.gameObject, rewardClone);
                    var item = obj.GetComponent<HKDarkTowerFloorRewardItem>();
                    item.SetData(_unit.rewardsList[i], 3);
                    UIEventListener.Get(obj).onClick = RewardItemClick;
                }
                HKSingletonInst<HKNGUIGridTools>.GetInstance().UnActiveUnuseItem(ItemListForReward);
                rewardGrid.Reposition();
            }
            else
            {
                // No rewards: nothing is handed out, so the whole list goes to UnActiveUnuseItem,
                // and the grid is not repositioned.
                var ItemListForReward = HKSingletonInst<HKNGUIGridTools>.GetInstance().GetCanUseItemList(rewardGrid.gameObject);
                HKSingletonInst<HKNGUIGridTools>.GetInstance().UnActiveUnuseItem(ItemListForReward);
            }
        }

    }

    private void RewardItemClick(GameObject obj)
    {
        // Objects without HKDarkTowerFloorRewardItem are ignored; otherwise the stored reward's
        // itemId is shown in the item info window.
        var cmp = obj.GetComponent<HKDarkTowerFloorRewardItem>();
        if (cmp != null)
        {
            var rewardItem = cmp.rewardItem;
            CommonTools.ShowItemInfoWindow(rewardItem.itemId);
        }

    }

    /// <summary>
    /// 设置描述
    /// </summary>
    private void SetDes()
    {
        // With no open time, shows JingjichangTip2 and leaves effectProgress as it is; otherwise
        // formats JingjichangTip1 with the time, read from the table again, and shows
        // effectProgress only while HKDuoBaoManager reports the module open.
        string str = GetOpenTime((int)currentUnit.moduleType);
        if (str == string.Empty)
        {
            labelDesc.gameObject.SetActive(true);
            labelDesc.text = HKI18NDefine.JingjichangTip2;
        }
        else
        {
            labelDesc.gameObject.SetActive(true);
            labelDesc.text = string.Format(HKI18NDefine.JingjichangTip1, GetOpenTime((int)currentUnit.moduleType));
            if (effectProgress != null)
            {
                if (HKSingletonInst<HKDuoBaoManager>.GetInstance().IsOpenByModuleId(currentUnit.moduleType))
                {
                    effectProgress.SetActive(true);
                }
                else
                {
                    effectProgress.SetActive(false);
                }
            }
        }
    }

    private string GetOpenTime(int moduleID)
    { 
        var str = DataBaseManager<HKTableActivityDataManager, table_activity>.GetInstance().GetOpenTime(moduleID);
        return str;
    }

    /// <summary>
    /// 设置红点
    /// </summary>
    public void SetRed()
    {
        // The red dot follows isShowTips; SetDes then re-activates labelDesc, so calling SetRed on
        // its own after SetData also shows the description on a locked card.
        spriteTips.gameObject.SetActive(currentUnit.isShowTips);
        SetDes();
    }

    public CardUnit GetCurrCardUnit()
    {
        return currentUnit;
    }


    public void OnClick()
    {
        if (null != currentUnit && currentUnit.isDevelpoment && currentUnit.isUnClock)
        {
            GetComponent<UIButton>().SetState(UIButtonColor.State.Normal, true);
            // moduleType is tested before any MainWindow case, so RiftSingle wins whatever its
            // MainWindow is.
            if (currentUnit.moduleType == HKModuleDefine.moduleType.RiftSingle)
            {
                {
                    HKSingletonMonoBehaviour<HKActivityNetDataManager>.GetInstance().ClickItem(HKCommonMaterialInstanceDefine.riftSingleActivityId);
                }
            }
            else if (currentUnit.MainWindow == HKUIDefine.WindowType.WorldBossWindow)
            {
                // The world boss route does not open WorldBossWindow itself: it opens five base
                // windows, stores the npc id in the npc table manager and broadcasts
                // NewstoryState_LoadFinish with [npc id, WorldBoss module value].
                HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.JoyPanel, false);
                HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.MainHeroInfo, false);
                HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.MainCity, false);
                HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.TaskProgressWindow, false);
                HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.MenuWindow, false);

                int[] arr = new int[2] { HKApplicationDefine.OpenWorldBossForNpcId, (int)HKModuleDefine.moduleType.WorldBoss };
                DataBaseManager<HKNpcDataManager, table_npc>.GetInstance().findNpcIdForMenuBtn = HKApplicationDefine.OpenWorldBossForNpcId;
                HKEventSystem.getInstance().broadcastEvent((uint)HKEventDefine.eventType.NewstoryState_LoadFinish, arr);

            }
            else if (currentUnit.MainWindow == HKUIDefine.WindowType.DungeonWindow)
            {
                HKEventSystem.getInstance().broadcastEvent((uint)HKEventDefine.eventType.UIAcivityDrawRedPoint, HKModuleDefine.moduleType.Dungeon);
            }
            else if (currentUnit.MainWindow == HKUIDefine.WindowType.QueromitCityWindow)
            {
                HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(currentUnit.MainWindow, false);
                HKRequestManager.getInstance().reqQueRomitCityInfo();
            }
            else
            {
                HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(currentUnit.MainWindow, false);
            }
        }
    }
}
