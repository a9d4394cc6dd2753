/*
 * Renders one team invitation row in a list and reports the player's choice. The list calls
 * OnSetItemData, which hides the row and clears the stored model for null data, or otherwise fills
 * the labels through InitWityItem. Both buttons share OnBtnClick, which picks a delegate by
 * UIButton.current and hands it the stored model. The window that owns the list assigns
 * OnAgreeClick and OnIgnoreClick.
 */
using UnityEngine;

// 申请项
public class HKUITeamInviteItem : BaseListItem
{
    public UILabel labelType; // 团队类型
    public UILabel labelName; // 名字
    public UILabel labelLevel; // 等级
    public UILabel labelPower; // 战力
    public UIButton btnIgnore; // 忽略按钮
    public UIButton btnAgree; // 同意按钮

    private HKUITeamInviteModel currModel;


    public void Awake()
    {
        EventDelegate.Add(btnAgree.onClick, OnBtnClick); // 按钮事件
        EventDelegate.Add(btnIgnore.onClick, OnBtnClick); // 按钮事件
    }

    // 重写父类 设置数据方法
    public override void OnSetItemData(int index, object obj)
    {
        gameObject.SetActive(obj != null);
        if (obj == null) {
            currModel = null;
            return;
        }
        // The as cast gives null for any other type, and InitWityItem then throws on its first
        // field read, so callers must pass HKUITeamInviteModel objects.
        HKUITeamInviteModel _model = obj as HKUITeamInviteModel;
        InitWityItem(_model);
        base.OnSetItemData(index, obj); // 调用父类方法
    }

    public void InitWityItem(HKUITeamInviteModel _model)
    {
        currModel = _model;
        labelType.text = HKTeamDefine.GetInviteShowTypeName(currModel.teamType);
        labelName.text = currModel.name;
        labelPower.text = currModel.power.ToString();
        // A level of 12 shows as Lv.12.
        labelLevel.text = string.Format("Lv.{0}", currModel.level);
    }
    
    //UI组件点击时
    void OnBtnClick(){
        //判断是哪个按钮被点击.
        UIButton btn = UIButton.current;          //UIButton组件.
        if (btn == btnIgnore)
        {
            if (OnIgnoreClick != null)
            {
                OnIgnoreClick(currModel);
            }
        }
        else if (btn == btnAgree)
        {
            if (OnAgreeClick != null)
            {
                OnAgreeClick(currModel);
            }
        }
    }



    //返回当前项的数据.
    public HKUITeamInviteModel GetCurrData()
    {
        return currModel;
    }

    #region 申请界面回调

    public delegate void OnAgreeClickDelegate(HKUITeamInviteModel model);

    /// <summary>
    /// Left null, a click on that button does nothing.
    /// </summary>
    public OnAgreeClickDelegate OnAgreeClick;
    
    public delegate void OnIgnoreClickDelegate(HKUITeamInviteModel model);

    public OnIgnoreClickDelegate OnIgnoreClick;


    #endregion
}

// 邀请类型数据
public class HKUITeamInviteModel
{
    public int teamId; //队长人物id
    public string name; //人物名字
    public int level; //人物等级
    public long power; //玩家战力
    public HKTeamDefine.TeamType teamType; //团队类型
}
