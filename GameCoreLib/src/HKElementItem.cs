using UnityEngine;

/// <summary>
/// 元素选项: one element the hero can choose; a click hands the item to onItemClick.
/// </summary>
public class HKElementItem : MonoBehaviour
{
    public delegate void OnItemClickDelegate(HKElementItem _item);

    public HKSpriteDefine.HKElementDefine element;
    public OnItemClickDelegate onItemClick;

    void OnClick()
    {
        if (onItemClick != null)
        {
            onItemClick(this);
        }
    }
}
