/*
 * A selectable role option. SetSelected(true) shows the selected sprite and hides the dark sprite,
 * and false does the reverse.
 */
using UnityEngine;
using XLua;



public class HKUICreateRoleItem : MonoBehaviour
{
    public GameObject spriteSelected;

    public GameObject spriteBlack;

    public HKSpriteDefine.HKPlayerState currPlayerState;

    public void SetSelected(bool _selected)
    {
        spriteSelected.SetActive(_selected);
        spriteBlack.SetActive(!_selected);
    }
}
