/*
 * Builds and shows a grid of module cards for one configured group, each card carrying a module's
 * unlock state and whether it should show a red-dot tip. ShowGroup resets the currency bar, turns
 * every module type of the selected group into a CardUnit through PckCardInfo, and passes them
 * sorted to SetCards, which fills the grid from pooled card objects. The tip flag of a card is
 * computed by ResetsShowTips. ResetItemsRed recomputes it for every active card whenever the
 * ActivityNewTips global event fires, and ResetSingleItemRed recomputes it for cards of one module
 * type. The window registers itself with the guide manager each time it is enabled.
 */
using System.Collections.Generic;
using System.Linq;
using GameCoreLib;
using UnityEngine;

[HKUITypeDefine(WindowType = HKUIDefine.WindowType.DuoBaoWindow, LayerType = WindowLayerType.PrimaryWindow)]
public class DuoBaoWindow : HKUIWindowBase, HKGuideCommpant
{
    /// <summary>
    /// Each value is used as an index into ModulGroups, so ModulGroups needs an entry at every
    /// value's position; DuoBao (0) reads ModulGroups[0].
    /// </summary>
    public enum GroupStyle
    {
        DuoBao
    }

    [System.Serializable]
    public class Group
    {
        /// <summary>
        /// The order here does not decide the card order, because ShowGroup sorts the cards.
        /// </summary>
        public HKModuleDefine.moduleType[] Systems;
    }

    public HKTreaSureManager treaSureManagerWin;
    public UIButton backBtn;
    /// <summary>
    /// Indexed by (int)GroupStyle in ShowGroup; an array shorter than that index throws there.
    /// </summary>
    public Group[] ModulGroups;
    public UIGrid CardRoot;
    public GameObject cardItem;
    public UISlider mySlider;
    
    private void OnEnable()
    {
        // Registered under the class's full type name each time the object is enabled.
        HKSingletonMonoBehaviour<HKGuideManager>.GetInstance()
            .Register(this, this.gameObject, GetType().FullName);
    }

    public void Start()
    {
        EventDelegate.Add(backBtn.onClick, onReturnbutton);

        HKSingletonMonoBehaviour<HKEventController>.GetInstance()
            .AddGlobleEventListener<int>(listener, HKDispatcherEventDefine.ActivityNewTips, _args => {

                ResetItemsRed();
            });
    }

    public override void OnClose()
    {
        base.OnClose();
        HKSingletonMonoBehaviour<HKMenuButtonTipsManager>.GetInstance().CloseShowTips();
        base.OnClose();
    }

    public void ShowGroup(GroupStyle _type, string _windowName)
    {
        HKDebug.Log("++++++++++++" + gameObject.activeInHierarchy + "|" + gameObject.activeSelf);

        // Cleared first so repeated ShowGroup calls do not pile up entries; the bar then holds
        // exactly these two treasure types before Refresh.
        treaSureManagerWin.treasureDefineList.Clear();
        treaSureManagerWin.treasureDefineList.Add(HKTreaSureDefine.TreaSureType.fenzuan);
        treaSureManagerWin.treasureDefineList.Add(HKTreaSureDefine.TreaSureType.Diamond);
        treaSureManagerWin.Refresh();

        var group = ModulGroups[(int) _type];
        var modules = new List<HKUIOtherSystemCard.CardUnit>();
        foreach (HKModuleDefine.moduleType HKmoduleDefinemoduleType in group.Systems)
        {
            modules.Add(PckCardInfo(HKmoduleDefinemoduleType, _type));
        }

        SetTitle(_windowName);

        // OrderBy is a stable sort, so the second OrderBy orders by unlock level and the earlier
        // module-type order breaks ties: levels 10 (type 5), 1 (type 7), 1 (type 3) give types 3,
        // 7, 5.
        SetCards(modules.OrderBy(l => (int)l.moduleType).OrderBy(l => l.UnLockLv).ToArray());
    }

    private void SetCards(HKUIOtherSystemCard.CardUnit[] _cardInfos)
    {
        // With an empty array the grid keeps whatever cards it already shows; only the slider is
        // reset.
        if (_cardInfos.Length > 0)
        {
            // The same list is passed to every GetNewItemObj call and then to UnActiveUnuseItem,
            // so all three calls must share it and run in this order.
            var list = HKSingletonInst<HKNGUIGridTools>.GetInstance().GetCanUseItemList(CardRoot.gameObject);
            for (int i = 0; i < _cardInfos.Length; i++)
            {
                var temp = HKSingletonInst<HKNGUIGridTools>.GetInstance().GetNewItemObj(list, CardRoot.gameObject, cardItem);
                var btn = temp.GetComponent<HKUIOtherSystemCard>();
                btn.SetData(_cardInfos[i]);
            }
            HKSingletonInst<HKNGUIGridTools>.GetInstance().UnActiveUnuseItem(list);
            // Reposition is called after the loop and after UnActiveUnuseItem, when all cards for
            // this call are in place.
            CardRoot.Reposition();
        }
        mySlider.value = 0;
    }

    /// <summary>
    /// Fills a card from the module-open table row for _type plus the live open state; _groupStyle
    /// is not read.
    /// </summary>
    public HKUIOtherSystemCard.CardUnit PckCardInfo(HKModuleDefine.moduleType _type, GroupStyle _groupStyle)
    {
        var unit = new HKUIOtherSystemCard.CardUnit();
        var data = DataBaseManager<HKModuleOpenManager,table_model_open>.GetInstance()
            .GetModuleOpenDataByModuleId(_type);
        unit.isUnClock = HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(_type);

        unit.SystemName = data.model_name_i18n;
        unit.SystemDesc = data.chanchu_des_i18n;
        unit.UnLockLv = data.unlock_level;
        unit.IconName = data.model_pic;
        unit.MainWindow = (HKUIDefine.WindowType) data.model_window_id;
        HKDebug.Log("模块类型：" + unit.SystemName + "ID:" + (int)_type + "WindowType" + unit.MainWindow);
        // The card's moduleType comes from the table's model_id, not from _type; the red-dot
        // refresh methods later match and recompute by this field.
        unit.moduleType = (HKModuleDefine.moduleType)data.model_id;

        // Must come after isUnClock is set, because ResetsShowTips reads it.
        ResetsShowTips(unit, _type);

        unit.rewardsList = data.Rewards;

        unit.lockTip = data.tip_title_i18n;

        return unit;
    }

    /// <summary>
    /// Locked modules never show a tip; an unlocked module shows one only while
    /// HKCityMainManager.showTipModules contains its type. The unit passed in is changed in place.
    /// </summary>
    void ResetsShowTips(HKUIOtherSystemCard.CardUnit unit, HKModuleDefine.moduleType _type)
    {
        if (unit.isUnClock)
        {
            unit.isShowTips = HKSingletonMonoBehaviour<HKCityMainManager>.GetInstance().showTipModules.Contains(_type);
        }
        else
        {
            unit.isShowTips = false;
        }
    }

    public void onReturnbutton()
    {
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.DuoBaoWindow, true);
    }

    public void ResetItemsRed()
    {
        var list = HKSingletonInst<HKNGUIGridTools>.GetInstance().GetCanUseItemList(CardRoot.gameObject);
        for (int i = 0; i < list.Count; i++)
        {
            var item = list[i];
            // Inactive items are skipped, so hidden cards keep their old state.
            if (!item.activeInHierarchy)
                continue;

            if (null == item.GetComponent<HKUIOtherSystemCard>())
                continue;

            var btn = item.GetComponent<HKUIOtherSystemCard>();

            // Recomputes isShowTips on the card's current unit, and SetRed then redraws from it.
            ResetsShowTips(btn.GetCurrCardUnit(), btn.GetCurrCardUnit().moduleType);
            btn.SetRed();
        }
    }

    /// <summary>
    /// Same walk as ResetItemsRed, but only active cards whose unit matches _moduleType are
    /// recomputed; if several match, each of them is updated.
    /// </summary>
    public void ResetSingleItemRed(HKModuleDefine.moduleType _moduleType)
    {
        var list = HKSingletonInst<HKNGUIGridTools>.GetInstance().GetCanUseItemList(CardRoot.gameObject);
        for (int i = 0; i < list.Count; i++)
        {
            var item = list[i];
            if (!item.activeInHierarchy)
                continue;

            if (null == item.GetComponent<HKUIOtherSystemCard>())
                continue;

            var btn = item.GetComponent<HKUIOtherSystemCard>();

            if (btn.GetCurrCardUnit().moduleType != _moduleType)
                continue;

            ResetsShowTips(btn.GetCurrCardUnit(), btn.GetCurrCardUnit().moduleType);
            btn.SetRed();
        }
    }

    // 刷新引导
    public void GuideProgress(HKGuideBaseData _baseData)
    {

    }

    // 清除引导
    public void GuideClear()
    {

    }
}
