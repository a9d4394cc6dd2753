/*
 * Row component that puts one tip model's prepared text into its label.
 */
using GameCoreLib;
using UnityEngine;

public class HKUIDescTipItem : MonoBehaviour
{
    [SerializeField]
    [ComponentBinder("")]
    public UILabel label;

    public void SetData(HKUIDescTipModel _model)
    {
        label.text = _model.str;
    }
}
