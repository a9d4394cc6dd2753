/*
 * Drives a three-level selector drawn with four sprites. Each button method sets sprites 0–3 to
 * names from SpriteNames and then runs that level's delegate list in order. Both arrays need at
 * least four entries, or an index is out of range.
 */
using System.Collections.Generic;
using UnityEngine;

public class HKUILv3ProcessBar : MonoBehaviour
{
    public List<EventDelegate> LowDelegate = new List<EventDelegate>();
    public List<EventDelegate> MediumDelegate = new List<EventDelegate>();
    public List<EventDelegate> HightDelegate = new List<EventDelegate>();
    public UILabel TitleLabel;
    public UISprite[] Sprites;
    public string[] SpriteNames;

    #region 设置按钮点击实现
    public void LowButton()
    {
        // Low gives sprites 0–1 name index 2 and sprites 2–3 index 0. Medium switches sprites 0
        // and 2 to indices 3 and 1. High switches all four.
        ChangeSpriteName(Sprites[0], SpriteNames[2]);
        ChangeSpriteName(Sprites[1], SpriteNames[2]);
        ChangeSpriteName(Sprites[2], SpriteNames[0]);
        ChangeSpriteName(Sprites[3], SpriteNames[0]);
        // The delegates run after the sprites change, so callbacks see the new images.
        foreach (EventDelegate d in LowDelegate)
        {
            d.Execute();
        }
    }
    public void MediumButton()
    {
        ChangeSpriteName(Sprites[0], SpriteNames[3]);
        ChangeSpriteName(Sprites[1], SpriteNames[2]);
        ChangeSpriteName(Sprites[2], SpriteNames[1]);
        ChangeSpriteName(Sprites[3], SpriteNames[0]);
        foreach (EventDelegate d in MediumDelegate)
        {
            d.Execute();
        }
    }
    public void HightButton()
    {
        ChangeSpriteName(Sprites[0], SpriteNames[3]);
        ChangeSpriteName(Sprites[1], SpriteNames[3]);
        ChangeSpriteName(Sprites[2], SpriteNames[1]);
        ChangeSpriteName(Sprites[3], SpriteNames[1]);
        foreach (EventDelegate d in HightDelegate)
        {
            d.Execute();
        }
    }
    #endregion

    //切换图片的名称
    public void ChangeSpriteName(UISprite _sprite, string _name)
    {
        _sprite.spriteName = _name;
        // The button's normal, hover and pressed sprites get the same name, so hovering or
        // pressing doesn't bring back the old image.
        UIButton btn = _sprite.gameObject.GetComponent<UIButton>();
        if (btn != null)
        {
            btn.normalSprite = _name;
            btn.hoverSprite = _name;
            btn.pressedSprite = _name;
        }
    }
}
