/*
 * Shows the rewards from a rift boss fight in four rows: highest-damage reward, damage-rank
 * reward, VIP kill reward and last-hit reward. SetData decides per row whether to show an item
 * grid or an explanatory label, using flags in HKUIRiftRewardModel, the boss config row and the
 * hero's VIP level. All four grids draw items from one shared pool, so SetData threads a running
 * index through the rows: SetGrid fills pool slots starting at that index, and the caller then
 * advances the index by the full reward count. Closing through the button also broadcasts an event
 * through HKEventSystem.
 */
using GameCoreLib;
using System.Collections.Generic;
using UnityEngine;

[HKUITypeDefine(WindowType = HKUIDefine.WindowType.RiftRewardWindow, LayerType = WindowLayerType.Permanent)]
public class HKUIRiftRewardWindow : HKUIWindowBase
{
    public UIButton btnClose;
    public UIGrid grid1;
    public UILabel label1;
    public UIGrid grid2;
    public UILabel labelHurtRank;
    public UILabel label2;
    public UIGrid grid3;
    public UILabel label3;
    public UIGrid grid4;
    public UILabel label4;
    public GameObject itemPrefab;

    /// <summary>
    /// Shared by all four grids; each row takes a contiguous range of slots, and items move between
    /// grids as ranges shift.
    /// </summary>
    private List<HKUIItem> itemList = new List<HKUIItem>();
    /// <summary>
    /// Per-grid cap; reward entries beyond the first seven are not shown.
    /// </summary>
    private int maxNumItem = 7;

    public void Awake()
    {
        EventDelegate.Add(btnClose.onClick, OnBtnClick);
    }

    void OnBtnClick()
    {
        UIButton btn = UIButton.current;
        if(btn==btnClose)
        {
            HKUIManager.GetInstance().CloseWindow(HKUIDefine.WindowType.RiftRewardWindow);
            // Broadcast only on button close, not from OnClose.
            HKEventSystem.getInstance().broadcastEvent(1123, null);
        }
    }

    public override void OnOpen()
    {
        base.OnOpen();
    }
    public override void OnClose()
    {
        base.OnClose();
    }

    public void SetData(HKUIRiftRewardModel _model)
    {
        // Running offset into itemList; it must advance in row order because each SetGrid hides
        // every pooled item past its own range.
        int index = 0;
        table_liexi_boss_config data = DataBaseManager<HKLiexiBossConfigDataManager, table_liexi_boss_config>.GetInstance().GetDataById(_model.id);

        //第一个奖励条
        bool showGrid1 = _model.isHightHurt && true == _model.isHaveHightHurtReward;
        grid1.gameObject.SetActive(showGrid1);
        label1.gameObject.SetActive(!showGrid1);
        if (showGrid1)
        {
            SetGrid(grid1, _model.hightHurtRewardList,index);
            index += _model.hightHurtRewardList.Count;
        }
        else
        {
            //不显示提示
            if (!_model.isHaveHightHurtReward)
            {
                label1.text = "Chance used up";
            }
            else
            {
                label1.text = "Team with the highest DMG dealt will receive rewards";
            }
        }

        //第二个奖励条
        labelHurtRank.text = _model.rank.ToString();
        //根据排名显示下方奖励
        bool isHaveRewardNum = _model.isHaveRankRewardNum;
        string rewardsStr = string.Empty;
        // Looks up the exact rank row first, then the boss's participation row; if neither exists,
        // rewardsStr stays empty.
        if (isHaveRewardNum)
        {
            table_liexi_boss_rank_reward rankRewardData = DataBaseManager<HKLiexiBossRankRewardDataManager, table_liexi_boss_rank_reward>.GetInstance().GetDataByRank(_model.id, _model.rank);
            if (rankRewardData != null)
            {
                rewardsStr = rankRewardData.rewards;
            }
            else
            {
                table_liexi_boss_rank_reward canYuRewardData = DataBaseManager<HKLiexiBossRankRewardDataManager, table_liexi_boss_rank_reward>.GetInstance().GetCanYuRewardByRank(_model.id);
                if(canYuRewardData!=null)
                {
                    rewardsStr = canYuRewardData.rewards;
                }
            }

        }
        // An empty reward string sends this row to the label even when rank rewards remain, giving
        // the unranked message.
        bool showGrid2 = isHaveRewardNum&&!string.IsNullOrEmpty(rewardsStr);
        grid2.gameObject.SetActive(showGrid2);
        label2.gameObject.SetActive(!showGrid2);
        if (showGrid2)
        {
            List<HKParseItemModel> list = CommonTools.ParseItemConfig(rewardsStr);
            SetGrid(grid2, list, index);
            index += list.Count;
        }
        else
        {
            //不显示提示
            if (isHaveRewardNum)
            {
                label2.text = "Team unranked, no rewards";
            }
            else
            {
                label2.text = "Ranking reward limit reached. Reset at 5 o'clock";
            }
        }

        //第三个奖励条
        bool showGrid3 = showGrid1;
        bool isHaveNum = false;
        int heroVip = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.VipLevel;
        isHaveNum = (heroVip >= data.reward_vip_level);
 
        if (showGrid3)
        {
            showGrid3 = isHaveNum;
        }
        grid3.gameObject.SetActive(showGrid3);
        label3.gameObject.SetActive(!showGrid3);
        if (showGrid3)
        {
            List<HKParseItemModel> list = CommonTools.ParseItemConfig(data.reward_vip);
            SetGrid(grid3, list, index);
            index += list.Count;
        }
        else
        {
            //不显示提示
            if (!isHaveNum)
            {
                // The VIP message takes precedence; the limit message appears only when VIP is
                // enough but row one's condition failed.
                label3.text = $"VIP{data.reward_vip_level} who obtains drop ownership will be given extra killing rewards";
            }
            else
            {
                label3.text = "Killing reward limit reached. Reset at 5 o'clock";
            }
        }


        //第四个奖励条
        bool showGrid4 = _model.isHaveLastKilledRewardNum && true == _model.isLastKilled;
        grid4.gameObject.SetActive(showGrid4);
        label4.gameObject.SetActive(!showGrid4);
        if (showGrid4)
        {
            List<HKParseItemModel> list = CommonTools.ParseItemConfig(data.reward_attack_last);
            SetGrid(grid4, list, index);
            index += list.Count;
        }
        else
        {
            //不显示提示
            if (!_model.isHaveLastKilledRewardNum)
            {
                label4.text = "Killing reward limit reached. Reset at 5 o'clock";
            }
            else
            {
                label4.text = "The final hit dealer will receive";
            }
        }

    }

    void SetGrid(UIGrid _grid,List<HKParseItemModel> _list,int _startIndex)
    {
        // Copies at most maxNumItem entries, so a list of 9 rewards shows only the first 7.
        var rewardList = new List<HKParseItemModel>();
        for (var i = 0; i < _list.Count; i++)
        {
            if (i < maxNumItem)
                rewardList.Add(_list[i]);
            else break;
        }
        
        for (var i = 0; i < rewardList.Count; i++)
        {
            var data = rewardList[i];

            HKUIItem item;
            // Reuses the pooled item at the running offset and moves it under this grid; passing
            // false to SetParent keeps its local transform, so the 0.8 scale set at creation
            // carries over.
            if (itemList.Count > i + _startIndex)
            {
                item = itemList[i + _startIndex];
                item.transform.SetParent(_grid.transform, false);
            }
            else
            {
                GameObject itemGo = GameObject.Instantiate(itemPrefab);
                item = itemGo.GetComponent<HKUIItem>();
                item.transform.parent = _grid.transform;
                item.transform.localPosition = Vector3.zero;
                item.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
                itemList.Add(item);
            }
            item.gameObject.SetActive(true);
            item.SetData(data.itemId, CommonTools.HKUIItemType.ShowItemInfomation, HKUIDefine.WindowType.RiftRewardWindow).SetItemCountAlone(data.num, true);
        }
        // Hides every pooled item past this grid's range, including ones earlier rows placed
        // elsewhere. For example, row one with 2 items uses slots 0–1, and row two with 3 uses
        // slots 2–4 and hides slot 5 onward.
        if (itemList.Count > rewardList.Count + _startIndex)
        {
            for (var i = rewardList.Count + _startIndex; i < itemList.Count; i++)
            {
                itemList[i].gameObject.SetActive(false);
            }
        }
        // Lays out the grid immediately rather than waiting for its next update.
        _grid.Reposition();
    }
}
