/*
 * Displays one expression entry and forwards clicks, which NGUI delivers to OnClick, to
 * onItemClick when it is set.
 */
using UnityEngine;

public class HKChatSmileItem : MonoBehaviour
{
    public UILabel smileLabel;
    public UILabel nameLabel;

    public delegate void OnItemClickDelegate(HKChatSmileItem _item);

    public OnItemClickDelegate onItemClick;

    void OnClick()
    {
        if(onItemClick != null)
        {
            onItemClick(this);
        }
    }

    /// <summary>
    /// Copies the expression and its localized name from the table row.
    /// </summary>
    public void SetData(table_chat_expression model)
    {
        smileLabel.text = model.expression;
        nameLabel.text = model.expression_name_i18n;
    }
}
