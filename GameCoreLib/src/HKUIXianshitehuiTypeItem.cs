/*
 * One day tab of an offer list, showing the model's name, a red dot driven by showRed, and a
 * selection sprite. SetData always leaves the tab unselected.
 */
using UnityEngine;

public class HKUIXianshitehuiTypeItem : MonoBehaviour
{
    public UILabel labelDay;

    public UISprite spriteSelected;

    public UISprite spriteRed;

    public HKXianshitehuiTypeItemModel currModel;

    public void SetData(HKXianshitehuiTypeItemModel _model)
    {
        currModel = _model;
        labelDay.text = _model.TableXianshitehui.name_i18n;
        spriteRed.gameObject.SetActive(_model.showRed);
        SetRedState();
        ChangeSelected(false);
    }

    /// <summary>
    /// Re-reads showRed from currModel, so it can refresh the dot after the model changes.
    /// </summary>
    public void SetRedState()
    {
        spriteRed.gameObject.SetActive(currModel.showRed);
    }

    public void ChangeSelected(bool b)
    {
        spriteSelected.gameObject.SetActive(b);
    }
}
