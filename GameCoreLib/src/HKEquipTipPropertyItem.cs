using UnityEngine;

/// <summary>
/// One titled block of an equipment tip (base stats, set bonus, enhance bonus...): a title, a
/// column of property names and a column of values. Blocks stack downwards: each is placed at
/// the running height and adds its own height to it.
/// </summary>
public class HKEquipTipPropertyItem : MonoBehaviour
{
    public UILabel titleLabel;
    public UILabel nameLabel;
    public UILabel valueLabel;

    /// <summary>
    /// Space left below the block before the next one.
    /// </summary>
    public float padding = 10f;

    /// <summary>
    /// Shows _title over the name column _names and the value column _values (one line each),
    /// places the block at -_totalHeight and adds its height to _totalHeight.
    /// </summary>
    public void SetData(string _title, string _names, string _values, ref float _totalHeight)
    {
        gameObject.SetActive(true);
        if (titleLabel != null)
        {
            titleLabel.text = _title;
        }
        if (nameLabel != null)
        {
            nameLabel.text = _names;
        }
        if (valueLabel != null)
        {
            valueLabel.text = _values;
        }

        Vector3 pos = transform.localPosition;
        transform.localPosition = new Vector3(pos.x, -_totalHeight, pos.z);

        float height = padding;
        if (titleLabel != null)
        {
            height += titleLabel.height;
        }
        float columns = 0f;
        if (nameLabel != null)
        {
            columns = nameLabel.height;
        }
        if (valueLabel != null && valueLabel.height > columns)
        {
            columns = valueLabel.height;
        }
        _totalHeight += height + columns;
    }
}
