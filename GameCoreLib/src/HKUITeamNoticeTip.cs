/*
 * Window that lists the pending team invitations held by HKTeamDataManager and lets the player
 * accept or dismiss them. Opening it builds the list and attaches this window's accept and ignore
 * handlers to each row. Each choice removes that invite from the manager, then either rebuilds the
 * list or closes the window once none remain; accepting also sends a join request first. Closing
 * the window clears every stored invitation, and the ignore-all button does the same after a
 * confirmation dialog.
 */
using System.Collections.Generic;
using UnityEngine;

// 入队申请提醒界面
[GameCoreLib.HKUITypeDefine(WindowType = HKUIDefine.WindowType.TeamNoticeTip, LayerType = GameCoreLib.WindowLayerType.PrimaryWindow)]
public class HKUITeamNoticeTip : HKUIWindowBase
{
    [SerializeField] public UIButton btnClose; // 关闭按钮
    [SerializeField] public GameObject closeObj; // 关闭按钮
    [SerializeField] public UIButton btnClose1; // 关闭按钮
    [SerializeField] public UIButton btnIgnore; //忽略所有申请按钮
    [SerializeField] public AdvenceListContent m_wrap; // 列表框


    public void Awake()
    {
        UIEventListener.Get(closeObj).onClick += CloseWin;
        UIEventListener.Get(btnClose1.gameObject).onClick += CloseWin;
        UIEventListener.Get(btnClose.gameObject).onClick += CloseWin;
        EventDelegate.Add(btnIgnore.onClick, OnBtnClick);
    }

    /// <summary>
    /// 打开触发
    /// </summary>
    public override void OnOpen()
    {
        base.OnOpen();
        SetData();
    }

    /// <summary>
    /// 关闭触发
    /// </summary>
    public override void OnClose()
    {
        base.OnClose();
        HKSingletonMonoBehaviour<HKTeamDataManager>.GetInstance().ClearTeamInvites();
    }

    void OnBtnClick()
    {
        //判断是哪个按钮被点击.
        UIButton btn = UIButton.current;          //UIButton组件.
        if (btn == btnIgnore)
        {
            HKSingletonMonoBehaviour<HKDialogTools>.GetInstance().openCommonDialogWindow((i,r) =>
                {
                    // Invitations are cleared and the window closed only when the dialog's first
                    // callback argument is true; otherwise nothing changes.
                    if (i)
                    {
                        HKSingletonMonoBehaviour<HKTeamDataManager>.GetInstance().ClearTeamInvites();
                        CloseWin(null);
                    }
                },
                "Confirm to ignore [ff0000]all[-] team invitations?", null, "Cancel","Confirm", NGUIText.Alignment.Center, false, true, true);
        }

    }
    


    /// <summary>
    /// 关闭按钮
    /// </summary>
    /// <param name="go"></param>
    private void CloseWin(GameObject go)
    {
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.TeamNoticeTip, true);
    }


    /// <summary>
    /// 设置数据
    /// </summary>
    public void SetData()
    {
        List<HKUITeamInviteModel> invites = HKSingletonMonoBehaviour<HKTeamDataManager>.GetInstance().GetTeamInvites();
        m_wrap.setData(invites.ConvertAll(l => (object)l));

        List<BaseListItem> itemList = m_wrap.getItemList();
        // Each index up to the invite count must exist in the item list, otherwise indexing
        // throws. The handlers are set again on every call.
        for (int i = 0, count = invites.Count; i < count; i++)
        {
            HKUITeamInviteItem item = itemList[i] as HKUITeamInviteItem;
            item.OnAgreeClick = OnAgreeClick; // 通过状态 告诉服务器接受
            item.OnIgnoreClick = OnRefuseClick; // 通过状态 告诉服务器拒绝
        }
    }


    #region AdvenceListItem的回调方法

    /// <summary>
    /// 点击接受触发的方法
    /// </summary>
    /// <param name="_model"></param>
    private void OnAgreeClick(HKUITeamInviteModel _model)
    {
        // 请求入队操作
        HKRequestTeamManager.RequestTeamJoin(_model.teamType, _model.teamId);
        //拒绝请求
        OnRefuseClick(_model);
    }

    /// <summary>
    /// 点击拒绝 或者接受后触发的方法
    /// </summary>
    /// <param name="_model"></param>
    private void OnRefuseClick(HKUITeamInviteModel _model)
    {
        HKSingletonMonoBehaviour<HKTeamDataManager>.GetInstance().RemoveTeamInvites(_model.teamId);
        // With invites left, the list is rebuilt from the manager's current data. With none left,
        // for example after the last of 1 invite is removed, the window closes.
        if (HKSingletonMonoBehaviour<HKTeamDataManager>.GetInstance().GetTeamInvitesNum() > 0)
        {
            //重新设置数据
            SetData();
            return;
        }

        CloseWin(null);
    }

    #endregion
}
