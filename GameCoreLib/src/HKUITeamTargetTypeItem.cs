/*
 * Left-list cell for one team target type. It shows the type name and a selected marker, keeps
 * that marker in step with the model's isSelected flag, and passes clicks on to the list's
 * onItemClick.
 */
using UnityEngine;

public class HKUITeamTargetTypeItem : BaseListItem
{
    public UILabel labelTypeName;
    public UISprite spriteSelected;

    /// <summary> 当前对象 </summary>
    private HKUITeamTargetTypeModel currModel;

    public override void OnSetItemData(int index, object obj)
    {
        // A null entry hides the cell and drops its model; any other entry is bound before the
        // base call runs.
        base.gameObject.SetActive(!(obj == null));
        if (obj == null)
        {
            this.currModel = null;
        }
        else
        {
            this.InitWityItem(obj as HKUITeamTargetTypeModel);
            base.OnSetItemData(index, obj);
        }
    }

    public void InitWityItem(HKUITeamTargetTypeModel _model)
    {
        currModel = _model;

        labelTypeName.text = currModel.typeName;
        //设置选中状态
        ChangeSelect(currModel.isSelected);
    }

    /// <summary>
    /// 改变选择状态
    /// </summary>
    /// <param name="b"></param>
    public void ChangeSelect(bool b)
    {
        // Stored on the model, so when the same model is bound again, InitWityItem restores the
        // highlight from it.
        currModel.isSelected = b;

        CommonTools.SetActive(spriteSelected, b);
    }

    /// <summary>
    /// 获取当前数据
    /// </summary>
    /// <returns></returns>
    public HKUITeamTargetTypeModel GetCurrData()
    {
        return currModel;
    }

    void OnClick()
    {
        if (onItemClick != null)
        {
            onItemClick(this);
        }
    }
}
