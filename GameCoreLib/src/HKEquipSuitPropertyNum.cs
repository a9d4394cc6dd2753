/*
 * Sets the text of its assigned label from the given string.
 */
using UnityEngine;

public class HKEquipSuitPropertyNum : MonoBehaviour
{
    public UILabel label;

    public void SetText(string _txt)
    {
        label.text = _txt;
    }
}
