/*
 * Shows the defeat screen when the hero dies in a stage, and offers a paid revive or a return to
 * the main city. OnOpen pauses the stage and sends it through GuanQiaUpdateInfo and then
 * ShowTreasure, which reuse pooled reward slots for picked-up drops, sum kind-1 drops into a coin
 * total, and set the tip text and revive cost for the current scene. In guild boss scenes,
 * GuildBossShowTreasure fills the same slots from a GradeInfo instead. ReBorn checks the diamond
 * balance and sends the revive request, while BackCity clears the stage, closes windows and
 * broadcasts event 1123. autoCloseTime works as a token, and each reset cancels timed close
 * callbacks that carry an older value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using GameCoreLib;
using CatLib;

[HKUITypeDefine(WindowType = HKUIDefine.WindowType.RebornWindow, LayerType = WindowLayerType.ModalWindow)]
public class HKUIRebornWindow : HKUIWindowBase
{
    public GameObject commonCenterObj;
    public GameObject riftCenterObj;
    public HKRewardItem ItemPre;
    public UILabel coinLabel;
    public UILabel expLabel;
    public UILabel labelGuildMoney;
    public UIGrid ListGrid;
    public UIGrid buttonGrid;
    public GameObject expendGo;
    public UILabel expenDiamondLabel;
    public UILabel tipTitleLabel;
    public UILabel labelCloseTime;
    public GameObject rebornBtn;
    public UIButton btnBack;

    /// <summary>
    /// Token compared by AutoCloseWin and RiftAutoCloseWin, which act only when passed this exact
    /// value, so each reset cancels any earlier pending close.
    /// </summary>
    private DateTime autoCloseTime;

    /// <summary>
    /// Maps item id to picked-up count for kind-1 drops only. It is rebuilt by GuanQiaUpdateInfo
    /// and read by ShowTreasure.
    /// </summary>
    private Dictionary<int, int> treasureData = new Dictionary<int, int>();
    /// <summary>
    /// Pool of reward slots under ListGrid, shared by both fill methods; it only grows, and surplus
    /// slots are hidden rather than destroyed.
    /// </summary>
    List<HKRewardItem> itemList = new List<HKRewardItem>();

    private void Awake()
    {
        // Wired once per instance in Awake, so reopening the window does not stack handlers.
        UIEventListener.Get(rebornBtn).onClick = go => ReBorn();
        EventDelegate.Add(btnBack.onClick, BackCity);
    }

    public override void OnOpen()
    {
        autoCloseTime = DateTime.Now;
        bool isInRift = CommonTools.IsInRift();
        commonCenterObj.SetActive(!isInRift);
        riftCenterObj.SetActive(isInRift);

        GuanQiaUpdateInfo();
        // The stage stays paused while this window is up, and OnClose switches it back to Procing.
        HKGuanQiaPlay.Instance.ToState(GuanQiaState.Paurse);
        // Re-enabled here because ReBorn disables the collider after sending a request, blocking
        // repeat taps until the next open.
        rebornBtn.gameObject.GetComponent<Collider2D>().enabled = true;

        HKAudio.Play("Sound_at_lose", 1f);
    }

    public override void OnClose()
    {
        autoCloseTime = DateTime.Now;
        base.OnClose();
        HKGuanQiaPlay.Instance.ToState(GuanQiaState.Procing);
    }


    private void GuanQiaUpdateInfo()
    {
        // Cleared so totals from a previous opening do not carry over into ShowTreasure.
        treasureData.Clear();
        if (HKGuanQiaPlay.Instance != null && HKGuanQiaPlay.Instance.data != null)
        {
            // Guild boss rewards are filled by GuildBossShowTreasure, so the drop list is skipped
            // here.
            if (!CommonTools.IsInGuildBossScene())
            {
                int curIdx = 0;
                foreach (var temp in HKGuanQiaPlay.Instance.data.PickUpDraops)
                {
                    table_item_model tmpItemData = DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().GetItemDataById(temp.id);
                    // Kind-1 drops are not shown as slots but summed into the coin total. Add
                    // throws if the same kind-1 id appears twice in PickUpDraops.
                    if (tmpItemData.kind == 1)
                    {
                        treasureData.Add(temp.id, temp.num);
                        continue;
                    }
                    HKRewardItem rewardItem = null;
                    // Reuses the pooled slot at curIdx or clones ItemPre. For example, 3 pooled
                    // slots and 5 shown drops reuse slots 0–2 and create two more.
                    if (itemList.Count > curIdx)
                    {
                        rewardItem = itemList[curIdx];
                    }
                    else
                    {
                        GameObject clone = NGUITools.AddChild(ListGrid.gameObject, ItemPre.gameObject);
                        rewardItem = clone.GetComponent<HKRewardItem>();
                        itemList.Add(rewardItem);
                    }
                    rewardItem.SetShowInfo(tmpItemData.id, tmpItemData.num, false, true, true);
                    rewardItem.gameObject.SetActive(true);
                    curIdx++;
                }
                //size 没同步 暂时方法
                if (itemList.Count > curIdx)
                {
                    // Hides pooled slots past the last one filled. For example, a pool of 5 with
                    // curIdx 2 hides slots 2, 3 and 4.
                    for (int i = curIdx, n = itemList.Count; i < n; ++i)
                    {
                        itemList[i].gameObject.SetActive(false);
                    }
                }


                // Asks the grid to lay out its visible children again, since slots were toggled.
                ListGrid.repositionNow = true;
                //重置位置
                var mScrollViewMenu = NGUITools.FindInParents<SpringPanel>(ListGrid.gameObject);
                if (mScrollViewMenu != null)
                {
                    // Enabling the SpringPanel makes the scroll view spring back, which resets the
                    // list's scroll position.
                    mScrollViewMenu.enabled = true;//产生一次位置回弹让列表元素重置
                }
            }

            if (CommonTools.IsInMorePVP())
            {
                expendGo.gameObject.SetActive(true);
                rebornBtn.gameObject.SetActive(true);

                if (CommonTools.IsInWorldBossScene())
                {
                    // Picks 0 or 1 with roughly even odds to choose one of two tip texts.
                    int randomNum = UnityEngine.Random.Range(0f, 1f) > .5f ? 0 : 1;

                    // 世界boss
                    tipTitleLabel.text = randomNum == 0
                        ? "Your teammates are still fighting, revive now and fight!"
                        : "Victory and defeat are normal in war. Use diamond to revive now";

                    coinLabel.gameObject.SetActive(false);
                    // Shows the same cost that ReBorn charges in a world boss scene.
                    expenDiamondLabel.text = HKSingletonMonoBehaviour<HKWorldBossManager>.GetInstance().RebornNeedDamon.ToString();
                }
                else if (CommonTools.IsInRift())
                {
                    ShowRift();
                }
            }
            else
            {
                // Only the first death offers a revive. Any other death count hides both the
                // revive button and its cost.
                if (HKGuanQiaPlay.Instance.data.HeroDeathNum == 1)
                {
                    tipTitleLabel.text = "You will lose all rewards if you return to main city.";
                    expendGo.gameObject.SetActive(true);
                    rebornBtn.gameObject.SetActive(true);
                    // Same parameter ReBorn checks against outside world boss and rift scenes.
                    expenDiamondLabel.text = HKGameParam.instance_reborm_diamond.ToString();
                }
                else
                {
                    tipTitleLabel.text = "No more revive chance\tThe monsters took your loot away.\tBecome stronger and try again.";
                    expendGo.gameObject.SetActive(false);
                    rebornBtn.gameObject.SetActive(false);
                }
            }
            // Re-lays out the buttons after revive was shown or hidden, so the visible ones close
            // the gap.
            buttonGrid.Reposition();
        }

        ShowTreasure();
    }

    private void ShowTreasure()
    {
        // Guild boss totals come from GuildBossShowTreasure, so the coin and exp rows are left
        // untouched.
        if (CommonTools.IsInGuildBossScene())
        {
            return;
        }

        labelGuildMoney.gameObject.SetActive(false);

        table_instance_config cfg = DataBaseManager<HKInstanceConfigManager, table_instance_config>.GetInstance().GetDataById(HKGuanQiaPlay.Instance.data.guanQiaId);
        int count = 0;
        foreach (var value in treasureData)
        {
            table_item_model tmpItemData = DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().GetItemDataById(value.Key);
            // Each kind-1 item adds its table num times the picked count, and add_gold is added
            // below. For example, two of an item with num 50 plus add_gold 100 gives 200.
            count += tmpItemData.num * value.Value;
        }
        if (cfg != null)
        {
            count += cfg.add_gold;
        }

        coinLabel.text = count.ToString() + "";
        coinLabel.transform.parent.gameObject.SetActive(true);

        // Without an instance config there is no exp value, so the exp row is hidden.
        if (cfg != null)
        {
            expLabel.text = cfg.add_exp.ToString() + "";
            expLabel.transform.parent.gameObject.SetActive(true);
        }
        else
        {
            expLabel.transform.parent.gameObject.SetActive(false);
        }
    }

    public void GuildBossShowTreasure(GradeInfo _gradeInfo, int _type)
    {
        // _type 1 is the failure case marked below, which offers no revive.
        rebornBtn.gameObject.SetActive(_type != 1);
        expendGo.gameObject.SetActive(_type != 1);
        buttonGrid.Reposition();
        if (_gradeInfo.goodsList.Count > 0)
        {
            int curIdx = 0;
            foreach (var temp in _gradeInfo.goodsList)
            {
                HKRewardItem rewardItem = null;
                if (itemList.Count > curIdx)
                {
                    rewardItem = itemList[curIdx];
                }
                else
                {
                    GameObject clone = NGUITools.AddChild(ListGrid.gameObject, ItemPre.gameObject);
                    rewardItem = clone.GetComponent<HKRewardItem>();
                    itemList.Add(rewardItem);
                }
                rewardItem.SetShowInfo(temp.Key, temp.Value, false, true, true);
                rewardItem.gameObject.SetActive(true);
                curIdx++;
            }
        }
        // Every goodsList entry got a slot, so slots from goodsList.Count onward are the unused
        // ones to hide.
        if (itemList.Count > _gradeInfo.goodsList.Count)
        {
            for (int i = _gradeInfo.goodsList.Count, n = itemList.Count; i < n; ++i)
            {
                itemList[i].gameObject.SetActive(false);
            }
        }
        ListGrid.repositionNow = true;
        //重置位置
        var mScrollViewMenu = NGUITools.FindInParents<SpringPanel>(ListGrid.gameObject);
        if (mScrollViewMenu != null)
        {
            mScrollViewMenu.enabled = true;//产生一次位置回弹让列表元素重置
        }

        // Guild boss results show guild money instead of coin and exp.
        coinLabel.gameObject.SetActive(false);
        expLabel.gameObject.SetActive(false);

        if (_gradeInfo.attrList.ContainsKey(HKTreaSureDefine.TreaSureType.GuildMoney))
        {
            labelGuildMoney.gameObject.SetActive(true);
            labelGuildMoney.text = _gradeInfo.attrList[HKTreaSureDefine.TreaSureType.GuildMoney].ToString();
        }
        else
        {
            labelGuildMoney.gameObject.SetActive(false);
        }
        if (_type == 1)//失败
        {
            var dt = DateTime.Now;
            // Resets the token on failure, so any close callback scheduled earlier does nothing.
            autoCloseTime = dt;
        }
    }

    private void AutoCloseWin(DateTime _dt)
    {
        // A callback carrying an older timestamp returns here without closing.
        if (_dt != autoCloseTime)
        {
            return;
        }
        BackCity();
    }

    /// <summary>
    /// reborn
    /// </summary>
    public void ReBorn()
    {
        // Stays 0 in a rift, so the balance check below always passes there.
        int needDiamond = 0;
        if (CommonTools.IsInWorldBossScene())
        {
            needDiamond = HKSingletonMonoBehaviour<HKWorldBossManager>.GetInstance().RebornNeedDamon;
        }
        else if (CommonTools.IsInRift())
        {
            // 战阵
        }
        else //PVE 副本
        {
            needDiamond = HKGameParam.instance_reborm_diamond;
        }
        
        if (HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.GetAllDiamond() < needDiamond)
        {
            HKSingletonMonoBehaviour<HKDialogTools>.GetInstance().openoOneButtonDialogWindow(null, 
                "Insufficient diamond", null);
            return;
        }
        HKRequestManager.getInstance().reqInstanceReBorn(0);
        // Blocks further taps until OnOpen re-enables the collider.
        rebornBtn.gameObject.GetComponent<Collider2D>().enabled = false;
    }

    /// <summary>
    /// retreat to main city
    /// </summary>
    public void BackCity()
    {
        autoCloseTime = DateTime.Now;
        // Restores normal game speed before leaving, in case it was changed while this window was
        // open.
        Time.timeScale = 1;
        HKUIDefine.WindowType type = HKUIDefine.WindowType.None;
        // In single-instance mode, an instance of type 1 makes the event carry MoreStrong instead
        // of null.
        if (CatLib.App.Make<MainScene>().GetComponent<AppSceneCheckComponent>().IsInSignleInstance())
        {
            int guanQiaId = HKGuanQiaPlay.Instance.data.dituId;
            table_instance_model instanceConfig = DataBaseManager<HKInstanceModelManager, table_instance_model>.GetInstance().GetInstanceModelById(guanQiaId);
            if (instanceConfig != null && instanceConfig.instance_type == 1)
            {
                type = HKUIDefine.WindowType.MoreStrong;
            }
        }
        // The stage is cleared before the windows close and the event is broadcast.
        HKGuanQiaPlay.Instance.ClearGuanQia();
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.RebornWindow, true);
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.MainHeroInfo, true);
        // Boxes the window type as the event argument, or passes null when none was chosen.
        HKEventSystem.getInstance().broadcastEvent(1123, type != HKUIDefine.WindowType.None ? (object)type : null);
    }

    public void ShowRift()
    {
    }
    
    /// <summary>
    /// Needs both a matching token and close set to true. Otherwise it returns without doing
    /// anything.
    /// </summary>
    private void RiftAutoCloseWin(DateTime _dt, int i, bool close = false)
    {
        if (_dt != autoCloseTime)
        {
            return;
        }
        if (close)
        {
            BackCity();
        }
    }
}
