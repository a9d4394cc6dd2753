/*
 * Renders one joinable team in the team list: the leader's portrait, name, level, power and VIP,
 * plus a row of member slots. OnSetItemData hides the row for null data, or stores the model and
 * fills the row through InitWityItem. InitWityItem also swaps the join button for a full notice
 * and then lays out the slots. Pressing join sends this item, not the model, to onItemClick, and
 * the receiver reads the data back with GetCurrData.
 */
using UnityEngine;


/// <summary>
/// 队伍列表，单个项
/// </summary>
public class HKUITeamListItem : BaseListItem
{
    [SerializeField] public UISprite spriteOcc; // 队长职业头像
    [SerializeField] public UILabel labelName; // 队长名字文本
    [SerializeField] public UILabel labelVIP; // 队长VIP等级文本
    [SerializeField] public UILabel labelLevel; // 队长等级文本
    [SerializeField] public UILabel labelPower; // 队长战力文本

    [SerializeField] public UIGrid GridPlayers; // 玩家格子
    [SerializeField] public HKUITeamListItemPlayerInfo[] players; // 玩家
    [SerializeField] public UIButton btnJoin; // 加入按钮
    [SerializeField] public GameObject teamIsFullObj; // 人数已满提示

    private HKUITeamListItemModel currModel;


    // 注册按钮事件
    public void Awake()
    {
        EventDelegate.Add(btnJoin.onClick, OnBtnClick);
    }

    // 重写父类 设置数据方法
    public override void OnSetItemData(int index, object obj)
    {
        gameObject.SetActive(obj != null);
        if (obj == null) {
            currModel = null;
            return;
        }
        HKUITeamListItemModel _model = obj as HKUITeamListItemModel;
        InitWityItem(_model);
        base.OnSetItemData(index, obj); // 调用父类方法
    }


    public void InitWityItem(HKUITeamListItemModel _model)
    {
        currModel = _model;
        // 头像，名字，等级，战力，VIP等级
        CommonTools.SetPlayerHeadIcon(spriteOcc, _model.teamLeaderOcc);
        labelName.text = _model.teamLeaderName;
        labelLevel.text = _model.teamLeaderLevel.ToString();
        labelPower.text = _model.teamLeaderPower.ToString();
        labelVIP.text = _model.teamLeaderVIP.ToString();

        // 人数已满了，就不能点击
        bool isFull = _model.teamPlayerNum >= HKTeamDefine.GetTeamPlayerMaxNum(_model.teamType);
        btnJoin.gameObject.SetActive(!isFull);
        teamIsFullObj.SetActive(isFull);
        SetPlayerIcons();
    }

    /// <summary>
    /// 设置玩家头像
    /// </summary>
    private void SetPlayerIcons()
    {
        int _maxNum = HKTeamDefine.GetTeamPlayerMaxNum(currModel.teamType);
        for (int i = 0; i < players.Length; i++)
        {
            // Slots beyond the type's maximum are hidden, and shown slots are filled in order:
            // with 2 members and a maximum of 4, slots 0 and 1 show a player and slots 2 and 3
            // show a vacancy.
            bool isShow = i < _maxNum;
            players[i].gameObject.SetActive(isShow);
            if (isShow)
            {
                players[i].SetData(currModel.teamPlayerNum > i);
            }
        }

        // Three-slot teams get wider cells (155) than any other size (120), and Reposition must
        // follow so the grid lays out its children with the new width.
        GridPlayers.cellWidth = _maxNum == 3 ? 155 : 120;
        GridPlayers.Reposition();  //重新排序
    }

    void OnBtnClick()
    {
        // 通知上层自己选择了
        if (onItemClick != null)
        {
            onItemClick(this);
        }
    }

    //返回当前项的数据.
    public HKUITeamListItemModel GetCurrData()
    {
        return currModel;
    }
}


/// <summary>
/// 显示在列表的model
/// </summary>
public class HKUITeamListItemModel
{
    public HKTeamDefine.TeamType teamType; // 队伍类型
    public int teamId; // 队伍id
    public string teamLeaderName; // 队长名字
    public int teamLeaderOcc; // 队长职业id
    public int teamLeaderVIP; // 队长VIP等级
    public int teamLeaderLevel; // 队长等级
    public long teamLeaderPower; // 队长战力
    public int teamPlayerNum; // 队伍人数
}
