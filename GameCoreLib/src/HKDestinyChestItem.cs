using System.Collections.Generic;
using UnityEngine;
using GameCoreLib;

/// <summary>
/// One chest of the altar window (gold here; HKDestinyChestItemDiamond and HKDestinyChestItemVip
/// derive from it): the single and ten draw buttons with their costs, the free-draw state, the
/// chest effect and a few preview items whose clicks go to OnItemDetailClick.
/// </summary>
public class HKDestinyChestItem : MonoBehaviour
{
    public delegate void OnItemDetailClickDelegate(HKDestinyItem _item);

    public UIButton once_btn;
    public UISprite once_coin_sp;
    public UILabel once_coin_label;
    public UIButton dozen_btn;
    public UILabel dozen_coin_label;
    public UILabel freeLabel;
    public UILabel tipLabel;

    /// <summary>
    /// Effects lit while a single (Free) or ten (TenFree) draw is available without paying.
    /// </summary>
    public ParticleSystem Free;
    public ParticleSystem TenFree;

    public HKUINativeComponent nativeComponents;

    /// <summary>
    /// Preview items shown on the chest; clicking one raises OnItemDetailClick.
    /// </summary>
    public List<HKDestinyItem> showItems = new List<HKDestinyItem>();

    public OnItemDetailClickDelegate OnItemDetailClick = null;

    /// <summary>
    /// The altar this chest draws from.
    /// </summary>
    public HKCustomDefine.祭坛类型 jitanType;

    /// <summary>
    /// The lottery kind (HKDestinyDefine.lotteryGoldType, lotteryDiamondType or lotteryVIPType).
    /// </summary>
    public int type;

    protected Animator _animator;
    private bool avatarShown = false;

    public HKDestinyChestItem()
    {
    }

    protected virtual void Awake()
    {
        if (once_btn != null)
        {
            EventDelegate.Add(once_btn.onClick, OnOnceClick);
        }
        if (dozen_btn != null)
        {
            EventDelegate.Add(dozen_btn.onClick, OnDozenClick);
        }
        for (int i = 0; i < showItems.Count; i++)
        {
            showItems[i].OnItemClick = OnShowItemClick;
        }
    }

    /// <summary>
    /// Binds the chest to an altar and a lottery kind, shows its effect once and draws the buttons.
    /// </summary>
    public virtual void Init(HKCustomDefine.祭坛类型 _jitanType, int _type)
    {
        jitanType = _jitanType;
        type = _type;
        if (!avatarShown)
        {
            avatarShown = true;
            ShowAvatar();
        }
        RefreshBtnState();
    }

    /// <summary>
    /// Redraws both buttons from the free-draw state of this chest's altar and kind.
    /// </summary>
    public virtual void RefreshBtnState()
    {
        bool isFree = HKSingletonMonoBehaviour<HKDestinyDataManager>.GetInstance().GetFreeByType(type, jitanType);
        SetOnceState(isFree);
        SetDozenState();
    }

    /// <summary>
    /// Single draw: the cost, or no cost while a free draw is available.
    /// </summary>
    public virtual void SetOnceState(bool _isFree)
    {
        if (once_coin_sp != null)
        {
            once_coin_sp.enabled = !_isFree;
        }
        if (once_coin_label != null)
        {
            if (_isFree)
            {
                once_coin_label.text = string.Empty;
            }
            else
            {
                int coin = HKSingletonMonoBehaviour<HKDestinyDataManager>.GetInstance().GetExtractCoin(type, true, jitanType);
                once_coin_label.text = string.Format("[{1}]x{0}[-]", CommonTools.ItemValueFormat(coin), CommonTools.GetColorStrForCompare(GetOwnedCoin(), coin));
            }
        }
        if (Free != null)
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(Free, _isFree, false);
        }
    }

    /// <summary>
    /// Ten draws: the cost, coloured by whether the hero can pay it.
    /// </summary>
    public virtual void SetDozenState()
    {
        if (dozen_coin_label == null)
        {
            return;
        }
        int coin = HKSingletonMonoBehaviour<HKDestinyDataManager>.GetInstance().GetExtractCoin(type, false, jitanType);
        dozen_coin_label.text = string.Format("[{1}]x{0}[-]", CommonTools.ItemValueFormat(coin), CommonTools.GetColorStrForCompare(GetOwnedCoin(), coin));
    }

    /// <summary>
    /// The chest's model or effect; the gold chest has none beyond its prefab.
    /// </summary>
    public virtual void ShowAvatar()
    {
    }

    /// <summary>
    /// Starts the chest model's animator, if ShowAvatar found one.
    /// </summary>
    public void SetAnimaator()
    {
        if (_animator != null)
        {
            _animator.enabled = true;
        }
    }

    /// <summary>
    /// Gold for the gold chest, diamonds for the others.
    /// </summary>
    protected long GetOwnedCoin()
    {
        var data = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data;
        if (type == HKDestinyDefine.lotteryGoldType)
        {
            return data.gold;
        }
        return data.Diamond;
    }

    void OnOnceClick()
    {
        HKSingletonMonoBehaviour<HKDestinyDataManager>.GetInstance().RequestDestinyOne(jitanType, type);
    }

    void OnDozenClick()
    {
        HKSingletonMonoBehaviour<HKDestinyDataManager>.GetInstance().RequestDestinyTen(jitanType, type);
    }

    void OnShowItemClick(HKDestinyItem _item)
    {
        if (OnItemDetailClick != null)
        {
            OnItemDetailClick(_item);
        }
    }
}
