/*
 * Left menu entry for one notice type in the game notice popup. It shows the type name, a selected
 * sprite and a red dot, and forwards clicks to the list's onItemClick.
 */
using UnityEngine;

public class HKUIGameNoticeTypeItem : BaseListItem
{

    string name = string.Empty;

    public UILabel labelName;
    public UISprite spriteSelected;
    public UISprite spriteRed;
    private HKUIGameNoticeTypeModel currModel;
    public override void OnSetItemData(int index, object obj)
    {
        // A null entry hides the item and drops its model, leaving the slot empty.
        base.gameObject.SetActive(obj != null);
        if (obj == null)
        {
            currModel = null;
            return;
        }

        this.InitWityItem(obj as HKUIGameNoticeTypeModel);

        base.OnSetItemData(index, obj);
    }

    //初始化公告项目对应key的显示内容
    public void InitWityItem(HKUIGameNoticeTypeModel _model)
    {
        currModel = _model;
        labelName.text = currModel.type_name;
        name = currModel.type_name;
        ChangeSelect(currModel.isSelected);
        ChangeShowRed(currModel.showRed);
    }

    public void ChangeSelect(bool b)
    {
        // Selected and red states are written into the model, so InitWityItem restores them when
        // the item is given the same model again.
        currModel.isSelected = b;
        CommonTools.SetActive(spriteSelected, b);
        if (!b)
        {
            labelName.text = "[99ade5]" + currModel.type_name;
        }
        else
        {
            labelName.text = "[e9e5b9]" + currModel.type_name;
        }
    }

    public void ChangeShowRed(bool b)
    {
        currModel.showRed = b;
        CommonTools.SetActive(spriteRed, b);
    }

    public HKUIGameNoticeTypeModel GetCurrData()
    {
        return currModel;
    }

    private void OnClick()
    {
        if (this.onItemClick != null)
        {
            this.onItemClick(this);
        }
    }
}
