/*
 * A date entry in the fight-record menu, together with its model. The selection flag lives on the
 * model, so when a list slot is rebound, InitWityItem restores the highlight from the data and not
 * from the slot's earlier state.
 */
using XLua;
/*** 开拓者-战斗记录时间菜单的条目
*/
[Hotfix]
public class HKUIHuntKillFightLogTypeItem : BaseListItem
{
    /// <summary>
    /// 时间文本
    /// </summary>
    public UILabel labelName;
    /// <summary>
    /// 选中的框框
    /// </summary>
    public UISprite spriteSelected;
    /// <summary>
    /// 当前item数据
    /// </summary>
    private HKUIHuntKillFightLogTypeModel currModel;

    public override void OnSetItemData(int index, object obj)
    {
        gameObject.SetActive(!(obj == null));

        if (obj == null)
            return;

        InitWityItem(obj as HKUIHuntKillFightLogTypeModel);

        base.OnSetItemData(index, obj);
    }
    /// <summary>
    /// 初始化item
    /// </summary>
    /// <param name="_model"></param>
    public void InitWityItem(HKUIHuntKillFightLogTypeModel _model)
    {
        currModel = _model;
        labelName.text = _model.dateStr;
        ChangeSelect(currModel.isSelected);
    }
    /// <summary>
    /// 更改选择的状态
    /// </summary>
    public void ChangeSelect(bool b)
    {
        // Writes the flag to the model first, so a later rebind shows the same state.
        currModel.isSelected = b;
        CommonTools.SetActive(spriteSelected, b);
    }

    /// <summary>
    /// 获取当前数据
    /// </summary>
    public HKUIHuntKillFightLogTypeModel GetCurrData()
    {
        return currModel;
    }
    /// <summary>
    /// 点击事件
    /// </summary>
    private void OnClick()
    {
        // Forwards the click only when onItemClick has subscribers.
        if (onItemClick != null)
        {
            onItemClick(this);
        }
    }
}


[Hotfix]
public class HKUIHuntKillFightLogTypeModel
{
    /// <summary>
    /// 日期文本
    /// </summary>
    public string dateStr;
    /// <summary>
    /// 选中状态
    /// </summary>
    public bool isSelected;
    /// <summary>
    /// Selection starts false, so a newly built entry is not highlighted.
    /// </summary>
    public HKUIHuntKillFightLogTypeModel(string _dateStr)
    {
        dateStr = _dateStr;
    }
}
