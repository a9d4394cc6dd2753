/*
 * Shows the guild boss reward list and lets the player apply for one entry. Open shows the panel
 * and requests the list, and the server answer arrives through GuildBossRewardListBack. Clicking
 * an entry may show a confirm dialog and then sends RequestGuildBossRewardGet. The refreshed
 * entries come back through GuildBossRewardGetBack, which rebuilds the list and restores the
 * scroll position once the list reports ready. Close clears the clicked item and hides the panel.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using XLua;
using GameCore;

public class HKUIGuildBossRewardTip : MonoBehaviour
{
    public UIButton btnClose;
    public GameObject closeObj;

    public AdvenceListContent m_wrapRight;
    public UILabel labelNoGetMsg;

    private HKUIGuildBossRewardItem currItemRight;
    /// <summary>
    /// Scroll index saved just before a refresh rebuilds the list, and put back in OnReady.
    /// </summary>
    private int m_wrapIndex;

    /// <summary>
    /// Both close targets route to Close, and list clicks route to OnRightListClick.
    /// </summary>
    public void Awake()
    {
        UIEventListener.Get(closeObj).onClick += CloseWin;
        UIEventListener.Get(btnClose.gameObject).onClick += CloseWin;
        m_wrapRight.onItemClick += OnRightListClick;
    }

    public void Open()
    {
        gameObject.SetActive(true);

        // The empty-list message stays hidden until a list response decides it.
        CommonTools.SetActive(labelNoGetMsg, false);

        HKRequestGuildBossManager.RequestGuildBossRewardList();
    }

    public void Close()
    {
        currItemRight = null;
        gameObject.SetActive(false);
    }

    private void CloseWin(GameObject go)
    {
        Close();
    }

    public void GuildBossRewardListBack(List<HKUIGuildBossRewardModel> _list)
    {
        // Entries are boxed to object because the list's setData takes a list of objects.
        m_wrapRight.setData(_list.ConvertAll(l => (object) l));

        CommonTools.SetActive(labelNoGetMsg, _list.Count == 0);
    }

    /// <summary>
    /// Builds the warning text from two checks. The first is whether any entry in the list already
    /// has a ranked position for the player. The second is whether the clicked entry's applicant
    /// count has reached the threshold. If no warning applies, it applies directly.
    /// </summary>
    private void OnRightListClick(BaseListItem _item)
    {
        var item = _item as HKUIGuildBossRewardItem;

        #region 提示
        var itemId = 0;
        var myApplyNum = 0;
        var list = m_wrapRight.GetDataList();
        HKUIGuildBossRewardModel data = null;
        // Takes the first entry whose myApplyNum is between 1 and GuildBossRewardApplyNumTip
        // inclusive. With a threshold of 5, entries with 0, 7 and 3 pick the third one.
        for (int i = 0, len = list.Count; i < len; i++)
        {
            data = list[i] as HKUIGuildBossRewardModel;
            if (data.myApplyNum > 0
                && data.myApplyNum <= HKGuildDefine.GuildBossRewardApplyNumTip)
            {
                itemId = data.itemId;
                myApplyNum = data.myApplyNum;
                break;
            }
        }

        var tempItemName = string.Empty;
        var tempItemApplyNum = string.Empty;
        var maxNum = HKGuildDefine.GuildBossRewardApplyNumTip;

        // Name and position text are built only when such an entry was found; otherwise both stay
        // empty.
        if (itemId > 0)
        {
            tempItemName = CommonTools.GetItemColorName(itemId);
            tempItemApplyNum = CommonTools.GetMaxNumByNumForTen(myApplyNum);
        }

        var dialogContent = string.Empty;

        // Found entry plus a full clicked item gives the combined warning. Found entry alone warns
        // about changing target. A full clicked item alone warns about possibly receiving nothing.
        if (itemId > 0 && item.GetCurrData().currApplyNum >= maxNum)
        {
            dialogContent =
                string.Format(
                    "The leader has distribute the {0} of [{3}] No. {1} in position [-] in getting the qualification to you, and the item applicant currently has exceeded [{3}]{2}[-] people, confirm to apply?",
                    tempItemName, tempItemApplyNum, maxNum, HKFontColorDefine.H_1ECD9B);
        }
        else if (itemId > 0)
        {
            dialogContent =
                string.Format(
                    "The leader has distribute the {0} of [{2}] No. {1} in position [-] in getting the qualification to you, whether to change application target?",
                    tempItemName, tempItemApplyNum, HKFontColorDefine.H_1ECD9B);
        }
        else if (item.GetCurrData().currApplyNum >= maxNum)
        {
            dialogContent =
                    string.Format(
                        "The current no. of applicants has exceeded [{1}]{0}[-] people, may not receive rewards, whether to apply?",
                    maxNum, HKFontColorDefine.H_1ECD9B);
        }

        // An empty dialogContent means neither check fired, so the request goes out with no
        // dialog.
        if (!string.IsNullOrEmpty(dialogContent))
        {
            HKSingletonMonoBehaviour<HKDialogTools>.GetInstance()
                    .openCommonDialogWindow((isOk, userData) =>
                    {
                        // Only the confirm answer sends the request; "Think again" does nothing.
                        if (isOk)
                        {
                            HKRequestGuildBossManager.RequestGuildBossRewardGet(item.GetCurrData().itemId);
                        }
                    }, 
                    dialogContent,
                    null, "Think again", "Confirm",
                    NGUIText.Alignment.Center, false, true);
        }
        else
        {
            HKRequestGuildBossManager.RequestGuildBossRewardGet(item.GetCurrData().itemId);
        }
    }

    #endregion

    
    public void GuildBossRewardGetBack(Dictionary<int, HKUIGuildBossRewardModel> _refreshDic)
    {
        // Captured before setData, which rebuilds the list.
        m_wrapIndex = m_wrapRight.index;

        // Rows are shown in the dictionary's value enumeration order.
        m_wrapRight.setData(_refreshDic.Values.ToList().ConvertAll(l => (object)l));

        // The empty message is shown only when the refreshed dictionary has no entries.
        CommonTools.SetActive(labelNoGetMsg, _refreshDic.Count == 0);

        // OnReady is attached only while no ready handler exists, so repeated refreshes do not
        // stack it.
        if (m_wrapRight.onReady == null)
            m_wrapRight.onReady += OnReady;
    }

    private void OnReady()
    {
        // Restores the saved scroll index and forces the panel to redraw.
        m_wrapRight.index = m_wrapIndex;
        m_wrapRight.PanelInvalidate();
    }
}
