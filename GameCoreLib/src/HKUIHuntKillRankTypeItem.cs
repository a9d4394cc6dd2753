/*
 * A rank-type button that holds its type id and a selection marker. Its OnClick passes the button
 * itself to OnItemClick.
 */
using UnityEngine;
using XLua;

[Hotfix]
public class HKUIHuntKillRankTypeItem : MonoBehaviour
{
    public UILabel labelName;
    public UISprite spriteSelected;
    [HideInInspector]
    public int currType;

    public OnItemClickDelegate OnItemClick;
    public delegate void OnItemClickDelegate(HKUIHuntKillRankTypeItem _item);

    public void SetData(int id)
    {
        // Ids come from ResetType as position plus one, starting at 1.
        currType = id;
        ChangeSelected(false);
    }

    public void ChangeSelected(bool _show)
    {
        CommonTools.SetActive(spriteSelected, _show);
    }

    [DoNotToLua]
    void OnClick()
    {
        if (OnItemClick != null)
        {
            OnItemClick(this);
        }
    }
}
