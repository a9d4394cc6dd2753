/*
 * Puts its sprite one depth level above the value given to SetData.
 */
using UnityEngine;
public class HKUINewModelWindow : UnityEngine.MonoBehaviour
{
    public UIWidget sprite;
    public HKUINewModelWindow()
    {
    }
    public void SetData(int _depth)
    {
        this.sprite.depth = _depth + 1;
    }

}
