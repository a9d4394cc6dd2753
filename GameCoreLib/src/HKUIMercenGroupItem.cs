/*
 * A list cell for a mercenary group. OnSetItemData hides the cell for null data; otherwise it
 * applies the model's activation state, name and selection look. activateType 1, 2 and 3 each
 * switch on one of three state objects, and 1 also shows the red dot. The selection flag is kept
 * on the model, so a reused cell shows the selection of whatever data it is given.
 */
using GameCoreLib;
using UnityEngine;

public class HKUIMercenGroupItem : BaseListItem
{    
    public UILabel labelName;
    public GameObject canActivateObj;
    public GameObject alreadyActivatedObj;
    public GameObject lockObj;
    public UISprite spriteSelect;
    public UISprite spriteRed;
    public UISprite[] sprites;
    private HKUIMercenGroupItemModel currModel;

    public override void OnSetItemData(int index, object obj)
    {
        //可以激活为1，已激活为2，未开放为3
        gameObject.SetActive(obj != null);
        if (null == obj)
        {
            // A hidden cell drops its model, so GetData returns null for it.
            currModel = null;
            return;
        }
        InitWityItem(obj as HKUIMercenGroupItemModel);
        base.OnSetItemData(index, obj);
    }

    public void InitWityItem(HKUIMercenGroupItemModel _model)
    {
        currModel = _model;
        SetSelected();
        // For example, activateType 2 shows only alreadyActivatedObj with no red dot; any value
        // other than 1, 2 or 3 shows none of the three objects.
        int _currActivateState = _model.activateType;
        SetRed(_currActivateState == 1);
        canActivateObj.gameObject.SetActive(_currActivateState == 1);
        alreadyActivatedObj.gameObject.SetActive(_currActivateState == 2);
        lockObj.gameObject.SetActive(_currActivateState == 3);
        labelName.text = currModel.data.group_name_i18n;
    }
    public void ChangeSelect(bool _selected)
    {
        // The flag is written to the model rather than the cell, so it stays with the data when
        // cells are recycled.
        currModel.selected = _selected;
        SetSelected();
    }

    private void SetSelected()
    {
        CommonTools.SetActive(spriteSelect, currModel.selected);
        ChangeSpritesWidth();
    }

    private void ChangeSpritesWidth()
    {
        // Every sprite in sprites becomes 209 px wide when selected and 199 px otherwise.
        int _width = !currModel.selected ? 199 : 209;
        for (int i = 0; i < sprites.Length; i++)
        {
            sprites[i].width = _width;
        }
    }

    public void SetRed(bool _red)
    {
        CommonTools.SetActive(spriteRed, _red);
    }

    public HKUIMercenGroupItemModel GetData()
    {
        return currModel;
    }

    private void OnClick()
    {
        // Does nothing if no onItemClick listener is set; otherwise it passes this cell to the
        // listener.
        if (null == onItemClick) { return; }
        onItemClick(this);
    }
}
