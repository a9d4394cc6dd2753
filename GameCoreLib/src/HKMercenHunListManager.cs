/*
 * Keeps the latest guild mercenary-soul donation list and passes each server update to the
 * donation window. Every handler first asks the UI manager for that window and skips it when the
 * lookup returns null, so updates that arrive while the window is missing only change dataList or
 * are dropped. A donation request from another player does not edit the list here; it triggers a
 * new list request instead. Donating is checked against the fatigue count locally, so no request
 * is sent once the count reaches the configured cap.
 */
using System.Collections.Generic;

/// <summary>
/// 公会佣兵猎魂捐赠列表:保存服务器发来的列表，并转给打开着的捐赠窗口
/// </summary>
public class HKMercenHunListManager : HKSingletonMonoBehaviour<HKMercenHunListManager>
{
    /// <summary>
    /// 最近一次收到的捐赠请求列表
    /// </summary>
    public List<GuildMercenDonationItemModel> dataList = new List<GuildMercenDonationItemModel>();

    /// <summary>
    /// Looked up through the UI manager on every access; callers read it once into a local and
    /// treat null as the window not being shown.
    /// </summary>
    private HKGuildMercenDonationWindow Window
    {
        get
        {
            return HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKGuildMercenDonationWindow>(HKUIDefine.WindowType.GuildMercenDonationWindow, false);
        }
    }

    /// <summary>
    /// 104301 列表返回
    /// </summary>
    public void SetDataList(List<GuildMercenDonationItemModel> _list)
    {
        // Only the reference is stored, not a copy, so RemoveItem later edits the same list object
        // the caller passed in.
        dataList = _list;
        var window = Window;
        if (null != window)
        {
            window.SetData(_list);
        }
    }

    /// <summary>
    /// 请求捐赠的冷却秒数
    /// </summary>
    public void ChangeDonationCD(int _cd)
    {
        var window = Window;
        if (null != window)
        {
            window.ChangeDonationCD(_cd);
        }
    }

    /// <summary>
    /// 捐赠疲劳度变了
    /// </summary>
    public void ChangeFatigueNum()
    {
        var window = Window;
        if (null != window)
        {
            window.ChangeFatigueNum();
        }
    }

    /// <summary>
    /// 104303 有人发出了捐赠请求:窗口开着时重新要列表
    /// </summary>
    public void RequestDonationBack(int _roleId, int _canDonationTime)
    {
        // The whole list is requested again and comes back through SetDataList; while the window
        // is closed nothing is sent.
        if (null != Window)
        {
            HKRequestManager.getInstance().RequestGuildMercenHunList();
        }
    }

    /// <summary>
    /// 104304/104305 一条请求完成:_type为1是捐赠成功，2是领回猎魂
    /// </summary>
    public void RemoveItem(int _id, int _type)
    {
        // Removes every entry with this id, duplicates included, and an id that is not present
        // leaves the list unchanged. It runs before the window check so the cached list stays
        // current while the window is closed.
        dataList.RemoveAll(l => l.id == _id);
        var window = Window;
        if (null != window)
        {
            window.DeleteItem(_id, _type);
        }
    }

    /// <summary>
    /// 给一条请求捐赠猎魂；疲劳度已满时不发
    /// </summary>
    public void DonationGuildMercenHun(GuildMercenDonationItemModel _model)
    {
        // Uses >=, so with a cap of 5 a fatigue count of 5 already returns without sending.
        if (HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().GuildMercenHunFatigueNum >= HKGameParam.gmc_tired_value)
        {
            return;
        }
        HKRequestManager.getInstance().DonationGuildMercenHun(_model.id);
    }

    /// <summary>
    /// 捐赠成功后得到奖励
    /// </summary>
    public void DonationMercenHunGetReward(int _mercenHunId)
    {
        HKDebug.Log("公会猎魂捐赠完成:" + _mercenHunId, "g");
    }

    /// <summary>
    /// 领回了自己请求的猎魂
    /// </summary>
    public void ReceiveGuildMercenHunBack(int _mercenHunId)
    {
        HKDebug.Log("领回公会猎魂:" + _mercenHunId, "g");
    }
}
