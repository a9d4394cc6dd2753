/*
 * One selectable tab of the ranking window: it stores its type number, toggles its spriteSelected
 * and spriteRed sprites, and forwards clicks to OnItemClick with itself as the argument.
 */
using UnityEngine;

public class HKUIRuinsRankTypeItem : MonoBehaviour
{
    public UILabel labelName;
    public UISprite spriteSelected;
    public UISprite spriteRed;
    public int currType;
    public OnItemClickDelegate OnItemClick;

    public void SetData(int id)
    {
        // Assigning a type always clears the selection mark.
        this.currType = id;
        this.ChangeSelected(false);
    }

    public void ChangeSelected(bool _show)
    {
        CommonTools.SetActive(this.spriteSelected, _show);
    }

    public void ChangeRed(bool _show)
    {
        CommonTools.SetActive(this.spriteRed, _show);
    }

    private void OnClick()
    {
        if (this.OnItemClick != null)
        {
            this.OnItemClick.Invoke(this);
        }
    }
    public delegate void OnItemClickDelegate(HKUIRuinsRankTypeItem _item);
}
