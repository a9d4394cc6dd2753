/*
 * Stacks a progress overlay's sprite, label and effect on consecutive depths above a base, and
 * resets the label text whenever enabled.
 */
using UnityEngine;

public class HKEffectProgressUI : MonoBehaviour {
    public UILabel labelName;
    public UIWidget sprite;
    public UIWidget effectWidget;
    public void SetData(int _depth)
    {
        sprite.depth = _depth + 1;
        labelName.depth = _depth + 2;
        effectWidget.depth = _depth + 3;
    }

    void OnEnable()
    {
        if (labelName.text != "Progressing")
        {
            labelName.text = "Progressing";
        }
    }
}
