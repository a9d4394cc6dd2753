/*
 * Shows one stat row. Only the title label's GameObject is toggled, and it is active only when a
 * value is positive. Text is written only in that case, so a hidden row keeps its previous text.
 */
using UnityEngine;

public class HKUIProperty : MonoBehaviour
{
    public UILabel labelTitle;
    public UILabel labelValue;
    public UILabel labelValueAdd;

    public void SetPropertyValue(int _value)
    {
        labelTitle.gameObject.SetActive(_value>0);

        if(_value>0)
        {
            labelValue.text = _value.ToString();
        }
    }

    public void SetPropertyValue(int _value,string _title)
    {
        labelTitle.gameObject.SetActive(_value > 0);

        if (_value > 0)
        {
            labelTitle.text = _title;
            labelValue.text = _value.ToString();
        }
    }

    public void SetPropertyKeyValue(int _value, int _valueAdd)
    {
        // The row shows when either part is positive, and the bonus label is cleared when the
        // bonus is not positive. So (0, 5) shows "0" and "5", while (3, 0) shows "3" with no
        // bonus.
        bool show = (_value > 0 || _valueAdd > 0);
        labelTitle.gameObject.SetActive(show);

        if (show)
        {
            labelValue.text = _value.ToString();


            labelValueAdd.text = (_valueAdd <= 0 ? string.Empty : _valueAdd.ToString());
        }
    }

    public void SetPropertyKeyValue(float _value, float _valueAdd)
    {
        // Float overload with the same rule; numbers print in float.ToString's default format.
        bool show = (_value > 0f || _valueAdd > 0f);
        labelTitle.gameObject.SetActive(show);

        if (show)
        {
            labelValue.text = _value.ToString();


            labelValueAdd.text = (_valueAdd <= 0f ? string.Empty : _valueAdd.ToString());
        }
    }

    public void SetPropertyKeyValue(int _value, int _valueAdd,string _title)
    {
        bool show = (_value > 0 || _valueAdd > 0);
        labelTitle.gameObject.SetActive(show);

        if (show)
        {
            labelTitle.text = _title;
            labelValue.text = _value.ToString();


            labelValueAdd.text = (_valueAdd <= 0 ? string.Empty : _valueAdd.ToString());
        }
    }
}
