/*
 * Shows the result of a single draw and offers another draw at the same price. OpenUI must run
 * first, because it stores the draw type that the again button later passes to RequestDestinyOne.
 * It also prices the repeat draw against the player's gold when the type equals the gold lottery
 * type, and against diamonds otherwise. Both buttons share one handler, which tells them apart
 * through UIButton.current. Closing hides the panel and then calls onUIClose.
 */
using UnityEngine;

/// <summary>
/// 佣兵招募抽一次的结果：显示抽到的一项，可以再抽一次或关闭
/// </summary>
public class HKMercenRecruitItemDetail : MonoBehaviour
{
    public delegate void OnItemDetailClickDelegate(HKMercenRecruitTenItem _item);
    public OnItemDetailClickDelegate OnItemDetailClick = null;

    public delegate void OnUICloseDelegate();
    public OnUICloseDelegate onUIClose = null;

    /// <summary>
    /// 抽到的物品
    /// </summary>
    public HKDestinyItem item;
    public UIButton btnAgain;
    public UILabel labelAgainCoin;
    public UISprite spriteAgainCoin;
    public UIButton btnClose;

    private int currType;

    private void Awake()
    {
        // Both buttons must be assigned, since these references get no null check.
        EventDelegate.Add(btnAgain.onClick, OnBtnClick);
        EventDelegate.Add(btnClose.onClick, OnBtnClick);
    }

    private void OnBtnClick()
    {
        UIButton _button = UIButton.current;
        if (_button == btnAgain)
        {
            // The panel stays open after this request.
            HKMercenRecruitManager.GetInstance().RequestDestinyOne(currType);
        }
        else if (_button == btnClose)
        {
            gameObject.SetActive(false);
            if (onUIClose != null)
            {
                onUIClose();
            }
        }
    }

    /// <summary>
    /// 显示抽到的一项，和再抽一次的价格（钱不够时标红）
    /// </summary>
    public void OpenUI(RewardItem _item, int _type)
    {
        gameObject.SetActive(true);
        // Kept so that the again button repeats the same kind of draw.
        currType = _type;

        int coin = HKMercenRecruitManager.GetInstance().GetExtractCoin(currType, true);
        int myCoin = currType == HKDestinyDefine.lotteryGoldType ? HKSpriteManager.GetInstance().Hero.Data.gold : HKSpriteManager.GetInstance().Hero.Data.Diamond;
        if (null != labelAgainCoin)
        {
            // {1} is the colour string from comparing the coin the player owns with the price, and
            // {0} is the formatted price. The [..]...[-] pair is NGUI colour markup around the
            // text.
            labelAgainCoin.text = string.Format("[{1}]x{0}[-]", CommonTools.ItemValueFormat(coin), CommonTools.GetColorStrForCompare(myCoin, coin));
        }
        if (null != spriteAgainCoin)
        {
            HKIconManager.SetImage(spriteAgainCoin, HKAtlasDefine.COMMON_ICON_N, CommonTools.GetIconByType(HKMercenRecruitManager.GetInstance().GetExtractIconType(_type)));
        }

        // The reward is shown only when both the item view and the reward exist; otherwise the
        // previous content stays.
        if (null != item && null != _item)
        {
            item.SetData(_item);
        }
    }
}
