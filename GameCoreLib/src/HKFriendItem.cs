/*
 * Fills one row of a friend list from a HKFriendVo and turns the row's button presses into
 * requests or callbacks. SetData skips every widget that is not assigned except vipLabel, so one
 * component can serve row layouts that lack some fields. Rows are filled through the list's
 * OnSetItemData or by calling SetData directly. Agree and refuse send a handle request for this
 * row's player id alone, with 1 and 0. Make-friends hides its own button and passes the row to the
 * onMakeBtnClick delegate that the owner sets.
 */
using System.Collections.Generic;
using UnityEngine;

public class HKFriendItem : BaseListItem
{
    public UISprite headIcon;
    public UILabel levelLabel;
    public UILabel nameLabel;
    public UILabel giveSpLabel;
    public UILabel powerLabel;
    public UILabel onLineStateLabel;
    public UISprite onLineStateMask;
    public UIButton makeFriendsBtn;
    public UIButton forbiddenBtn;
    public UIButton agreeBtn;
    public UILabel vipLabel;
    public HKFriendVo voData;

    /// <summary>
    /// These delegates let the owning list react to a row's buttons without the row knowing who
    /// owns it.
    /// </summary>
    public delegate void OnMakeBtnClickDelegate(HKFriendItem _item);
    public HKFriendItem.OnMakeBtnClickDelegate onMakeBtnClick;
    public delegate void OnAgreeBtnClickDelegate(HKFriendItem _item);
    public OnAgreeBtnClickDelegate onAgreeBtnClick;
    public delegate void OnForbiddenBtnClickDelegate(HKFriendItem _item);
    public OnForbiddenBtnClickDelegate onForbiddenBtnClick;
    void Awake()
    {
        if (makeFriendsBtn != null)
        {
            EventDelegate.Add(makeFriendsBtn.onClick, () =>
            {
                // The button is hidden only when a handler is attached, so with no handler a press
                // does nothing.
                if (onMakeBtnClick != null)
                {
                    makeFriendsBtn.gameObject.SetActive(false);
                    onMakeBtnClick(this);
                }
            });
        }

        if (agreeBtn != null)
        {
            EventDelegate.Add(agreeBtn.onClick, () =>
            {
				List<int> _list = new List<int>();
				// voData is read when the button is pressed, so SetData must have run before then.
				_list.Add(voData.player_id);
				HKRequestManager.getInstance().ReqMakingFriendHandler(1, _list);
            });
        }

        if (forbiddenBtn != null)
        {
            EventDelegate.Add(forbiddenBtn.onClick, () =>
            {
				List<int> _list = new List<int>();
				_list.Add(voData.player_id);
                HKRequestManager.getInstance().ReqMakingFriendHandler(0, _list);
            });
        }
    }

    public override void OnSetItemData(int index, object obj)
    {
        base.OnSetItemData(index, obj);
        // The row expects a HKFriendVo, because SetData reads fields of the data without checking
        // it.
        SetData(obj as HKFriendVo);
    }

    public void SetData(HKFriendVo _vo)
    {
        voData = _vo;
        if (headIcon != null)
        {
            HKIconManager.SetImage(headIcon, HKAtlasDefine.COMMON_ICON_N, HKIconDefine.getHeadIconByOcc((int)voData.player_job));
        }
        if (levelLabel != null)
        {
            levelLabel.text = voData.player_level + "";
        }
        if (nameLabel != null)
        {
            nameLabel.text = voData.player_name;
        }

        if (powerLabel != null)
        {
            // NGUI color tags, each closed by one [-]; for player_gs 1200 the text is "[c1]CP :
            // [c2]1200[-][-]".
            powerLabel.text = string.Format("[{0}]{1} : [{2}]{3}[-][-]", HKFontColorDefine.H_99ADE5,"CP", HKFontColorDefine.H_E9E5B9, voData.player_gs);
        }
        // Unlike the other widgets, vipLabel has no null check, so every row layout must assign
        // it.
        if (voData.player_vip_level > 0)
        {
            vipLabel.gameObject.SetActive(true);
            vipLabel.text = voData.player_vip_level.ToString();
        }
        else
        {
            vipLabel.gameObject.SetActive(false);
        }
        if (onLineStateLabel != null)
        {
            onLineStateLabel.text = string.Format("[{0}]{1}[-]", voData.onLine ? HKFontColorDefine.H_1ECD9B : HKFontColorDefine.H_C7E9EF, voData.onLine ? "Online" : "Offline");
        }
        if (onLineStateMask != null)
        {
            // The mask object is always forced active, and its enabled flag alone decides
            // visibility: it is drawn only for offline players.
            if (!onLineStateMask.gameObject.activeSelf)
            {
                onLineStateMask.gameObject.SetActive(true);
            }
            onLineStateMask.enabled = !voData.onLine;
        }
        if(giveSpLabel != null)
        {
            // The label shows only when give_him_sp_limit is 0.
            giveSpLabel.enabled = voData.give_him_sp_limit == 0;
        }
        if (makeFriendsBtn != null)
        {
            // A make-friends button hidden by an earlier press appears again whenever the row is
            // filled.
            makeFriendsBtn.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Clicking the row itself forwards it to the onItemClick handler, if one is set.
    /// </summary>
    void OnClick()
    {
        if (onItemClick != null)
        {
            onItemClick(this);
        }
    }
}
