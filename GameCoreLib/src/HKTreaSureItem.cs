/*
 * Shows one currency or resource value that is picked by the inspector-set type field. Awake wires
 * the click listeners and sizes the icon. Each OnEnable, and any outside call to RefreshData, then
 * re-lays out the value label and reads the current number from the hero's data or another
 * manager. A type whose numeric value is above 100 also doubles as an item id for loading the
 * icon. Add-icon clicks are forwarded to onAddIconClick with this item as the argument.
 */
using UnityEngine;
using DG.Tweening;
using System;


public class HKTreaSureItem : MonoBehaviour
{
    /// <summary>
    /// Applied to icoSp only once, in Awake, and truncated to int; a value of 66.7 becomes 66 px.
    /// Changing it after Awake has no effect.
    /// </summary>
    public Vector2 iconSize = new Vector2(66, 66);

    public delegate void OnAddIconClickDelegate(HKTreaSureItem _item);
    public delegate void OnItemIconClickDelegate(HKTreaSureItem _item);

    public HKTreaSureDefine.TreaSureType type = HKTreaSureDefine.TreaSureType.none;

    public UISprite icoSp;

    public UISprite addIco;

    public UILabel valueLabel;

    public UISprite bgSp;

    public UILabel timeLabel;

    /// <summary>
    /// Set by the owner; when it is null, add-icon clicks are ignored.
    /// </summary>
    public OnAddIconClickDelegate onAddIconClick;

    public OnItemIconClickDelegate onItemIconClick;

    /// <summary>
    /// Awake runs once, before the first OnEnable, so each listener is added a single time and is
    /// in place before the first refresh.
    /// </summary>
    private void Awake()
    {
        if (addIco != null)
        {
            UIEventListener.Get(this.addIco.gameObject).onClick += this.OnAddIconClick;
        }

        if (icoSp != null)
        {
            UIEventListener.Get(this.icoSp.gameObject).onClick += this.OnItemIconClick;
            icoSp.width = (int)iconSize.x;
            icoSp.height = (int)iconSize.y;
        }
    }

    /// <summary>
    /// Refreshes on every activation, so a reshown item picks up values that changed while it was
    /// hidden.
    /// </summary>
    private void OnEnable()
    {
        this.RefreshData(true);
    }

    /// <summary>
    /// 设置计时器Label的值和显隐
    /// </summary>
    private void SetTimeLabel()
    {
        // The timer shows only for Skill_Point items that have a timeLabel assigned.
        bool isShow = type == HKTreaSureDefine.TreaSureType.Skill_Point && timeLabel != null;
        if (timeLabel != null)
        {
            timeLabel.gameObject.SetActive(isShow);
        }

        // valueLabel is used here without a check, so it must be assigned for every type.
        Vector3 localPostion = valueLabel.transform.localPosition;
        valueLabel.pivot = isShow ? UIWidget.Pivot.Left : UIWidget.Pivot.Center;
        // With the timer visible, the value is left-aligned at x = -62; otherwise it is centred at
        // x = -13. The existing y and z are kept.
        valueLabel.transform.localPosition = isShow ? new Vector3(-62, localPostion.y, localPostion.z) : new Vector3(-13, localPostion.y, localPostion.z);
    }
    /// <summary>
    /// Writes the value text for the current type. _refreshIcon controls whether the item icon may
    /// be reloaded.
    /// </summary>
    public void RefreshData(bool _refreshIcon = true)
    {
        // Layout runs before the hero check, so timer visibility is right even when there is no
        // data yet.
        SetTimeLabel();
        // If there is no hero yet, the label keeps whatever text it had before.
        if (HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero == null)
        {
            return;
        }

        // The none and Setting types have no value to show, and there is nowhere to write the
        // value without a label.
        if (type == HKTreaSureDefine.TreaSureType.none || type == HKTreaSureDefine.TreaSureType.Setting || valueLabel == null)
        {
            return;
        }
        switch (type)
        {
            // spMax and SP both show current energy over max energy, for example 30 and 100 give
            // "30/100", after CurrencyDisplayRules formats each part.
            case HKTreaSureDefine.TreaSureType.spMax:
                valueLabel.text = HKNumberUtil.CurrencyDisplayRules(HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.energy) + "/" + HKNumberUtil.CurrencyDisplayRules(HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.max_energy);
                break;
            case HKTreaSureDefine.TreaSureType.SP:
                valueLabel.text = HKNumberUtil.CurrencyDisplayRules(HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.energy) + "/" + HKNumberUtil.CurrencyDisplayRules(HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.max_energy);
                break;
            case HKTreaSureDefine.TreaSureType.Gold:
                valueLabel.text = HKNumberUtil.CurrencyDisplayRules(HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.gold);
                break;
            case HKTreaSureDefine.TreaSureType.Diamond:
                valueLabel.text = HKNumberUtil.CurrencyDisplayRules(HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.Diamond);
                break;
            case HKTreaSureDefine.TreaSureType.GuildMoney:
                // The value is cast to int before ItemValueFormat_Gold; its second argument is
                // false, as in every other call here.
                valueLabel.text = HKNumberUtil.ItemValueFormat_Gold((int)HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.guildDonation, false);
                break;
            case HKTreaSureDefine.TreaSureType.Honor:
                valueLabel.text = HKNumberUtil.ItemValueFormat_Gold((int)HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.currHonor, false);
                break;
            case HKTreaSureDefine.TreaSureType.PVPVigor:
                // Vigor is concatenated without any formatting, so 5 and 10 become "5/10".
                valueLabel.text = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.currPVPVigor + "/" + HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.maxPVPVigor;
                break;
            case HKTreaSureDefine.TreaSureType.Integral:
                valueLabel.text = HKNumberUtil.ItemValueFormat_Gold((int)HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.currTitleIntegral, false);
                break;
            case HKTreaSureDefine.TreaSureType.GuildExp:
                // Guild experience comes from the guild data singleton rather than the hero, but
                // the hero check above still has to pass.
                valueLabel.text = HKNumberUtil.ItemValueFormat_Gold((int)HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().currExp, false);
                break;
            case HKTreaSureDefine.TreaSureType.DiceNum:
                valueLabel.text = HKNumberUtil.ItemValueFormat_Gold(HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.queromitDiceTimes, false);
                break;
            case HKTreaSureDefine.TreaSureType.MoJing:
                valueLabel.text = HKNumberUtil.CurrencyDisplayRules(HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.coin_mojing);
                break;// 魔晶
            case HKTreaSureDefine.TreaSureType.ValiantIntegral:
                valueLabel.text = HKNumberUtil.CurrencyDisplayRules(HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.socre_1v1);
                break;
            case HKTreaSureDefine.TreaSureType.fenzuan:
                valueLabel.text = HKNumberUtil.CurrencyDisplayRules(HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.BindDiamond);
                break;//粉钻
            case HKTreaSureDefine.TreaSureType.dianfengbi:
                valueLabel.text = HKNumberUtil.CurrencyDisplayRules(HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.coin_dianfeng);
                break;// 巅峰币
            case HKTreaSureDefine.TreaSureType.dianfengdianshu:
                valueLabel.text = HKNumberUtil.CurrencyDisplayRules(HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.socre_dianfeng);
                break;// 巅峰点数
            case HKTreaSureDefine.TreaSureType.lianyubi:
                valueLabel.text = HKNumberUtil.CurrencyDisplayRules(HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.coin_lianyu);
                break;// 炼狱币
            case HKTreaSureDefine.TreaSureType.yuanzhengbi:
                valueLabel.text = HKNumberUtil.CurrencyDisplayRules(HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.coin_taitanyuanzheng);
                break;// 远征币
            case HKTreaSureDefine.TreaSureType.yuanzhengjifen:
                valueLabel.text = HKNumberUtil.CurrencyDisplayRules(HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.socre_taitanyuanzheng);
                break;// 远征积分
            case HKTreaSureDefine.TreaSureType.shikongdianshu:
                valueLabel.text = HKNumberUtil.CurrencyDisplayRules(HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.socre_timefarm);
                break; //时空灵数
            case HKTreaSureDefine.TreaSureType.achievePoint:
                // Achievement points and ladder battle count come from their own managers, not
                // from hero data.
                valueLabel.text = HKNumberUtil.CurrencyDisplayRules(HKAchieveDataManager.GetInstance().GetAllAchieveGotPoint());
                break; //成就点数目
            case HKTreaSureDefine.TreaSureType.ladderFightCount:
                valueLabel.text = HKNumberUtil.CurrencyDisplayRules(HKLadderDataManager.GetInstance().BattleCount);
                break; //天梯挑战次数
            case HKTreaSureDefine.TreaSureType.PeeragMoney://爵位币 Int32
                valueLabel.text = HKNumberUtil.CurrencyDisplayRules(HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.coin_peerag);
                break;
            case HKTreaSureDefine.TreaSureType.MiShiBi:// 密室币
                valueLabel.text = HKNumberUtil.CurrencyDisplayRules(HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.coin_mishi);
                break;
            case HKTreaSureDefine.TreaSureType.Mercen:// 佣兵币
                valueLabel.text = HKNumberUtil.CurrencyDisplayRules(HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.coin_mercen);
                break;
            case HKTreaSureDefine.TreaSureType.YongYuBi:// 勇者币
                valueLabel.text = HKNumberUtil.CurrencyDisplayRules(HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.coin_yongzhe);
                break;
            case HKTreaSureDefine.TreaSureType.Skill_Point:// 技能点
                valueLabel.text = HKNumberUtil.CurrencyDisplayRules(HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.skillPoint);
                break;
            case HKTreaSureDefine.TreaSureType.SaijiScore://赛季积分
                valueLabel.text = HKNumberUtil.CurrencyDisplayRules(HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.score_season);
                break;
            case HKTreaSureDefine.TreaSureType.TianTiBi://天梯币
                valueLabel.text = HKNumberUtil.CurrencyDisplayRules(HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.coin_tianti);
                break;
            // EXP has no case body, so its label text is left unchanged.
            case HKTreaSureDefine.TreaSureType.EXP:
                break;
            case HKTreaSureDefine.TreaSureType.Xingguang://星光里界碑
                valueLabel.text = HKNumberUtil.CurrencyDisplayRules(HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.coin_xingguangshi);
                break;
            case HKTreaSureDefine.TreaSureType.SaoDangQuan:
                // Shows the owned count of item 2502 as returned by CommonTools.GetHaveNum.
                valueLabel.text = HKNumberUtil.CurrencyDisplayRules(CommonTools.GetHaveNum(2502));
                break;
        }

        // Skill_Point returns before the icon step, so its icon is never reloaded here.
        if (type == HKTreaSureDefine.TreaSureType.Skill_Point)
        {
            return;
        }

        if (_refreshIcon)
        {
            // The enum's numeric value is used directly as the item id; a type valued 150 would
            // look up item 150. If the table has no such row, the icon is left alone.
            if ((int)type > 100)
            {
                table_item_model item = DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().GetItemDataById((int)(type));
                if (item != null)
                {
                    // The image is only reset when the sprite name differs or the atlas is
                    // missing, which avoids reloading the same icon on every refresh.
                    if (icoSp.spriteName != item.icon || icoSp.atlas == null)
                    {
                        HKIconManager.SetImage(icoSp, HKAtlasDefine.ITEM_ICON_N, item.icon);
                    }
                }
            }
        }
    }

    /// <summary>
    /// The clicked GameObject is ignored; the callback receives this item so that one handler can
    /// serve many items.
    /// </summary>
    private void OnAddIconClick(GameObject go)
    {
        if (onAddIconClick != null)
        {
            onAddIconClick(this);
        }
    }

    private void OnItemIconClick(GameObject go)
    {
    }
}
