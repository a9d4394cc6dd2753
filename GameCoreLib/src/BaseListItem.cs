using UnityEngine;

/// <summary>
/// One row of an AdvenceListContent. The list hands each row its data through OnSetItemData; a
/// click on the row is passed on through onItemClick.
/// </summary>
public class BaseListItem : MonoBehaviour
{
    public delegate void OnItemClickDelegate(BaseListItem _item);

    public OnItemClickDelegate onItemClick;

    /// <summary>
    /// The index of the row's data in the list.
    /// </summary>
    public int itemIndex;

    public virtual void OnSetItemData(int index, object obj)
    {
        itemIndex = index;
    }

    /// <summary>
    /// NGUI sends OnClick to the clicked row.
    /// </summary>
    protected virtual void OnClick()
    {
        if (null != onItemClick)
        {
            onItemClick(this);
        }
    }
}
