/*
 * Two-sprite toggle: setting value or calling SetData records the selection and shows exactly one
 * of the default or selected sprites.
 */
using GameCoreLib;
using UnityEngine;
using XLua;

public class HKUIToggle : MonoBehaviour
{
    public UISprite spriteDefault;
    public UISprite spriteSelected;
    /// <summary>
    /// Starts false, but no sprite is changed until SetData runs.
    /// </summary>
    private bool isSelected = false;
    public bool value
    {
        get
        {
            return isSelected;
        }
        set
        {
            SetData(value);
        }
    }

    void Start()
    {

    }

    void Update()
    {

    }

    public void SetData(bool _isSelected)
    {
        isSelected = _isSelected;
        spriteDefault.gameObject.SetActive(!_isSelected);
        spriteSelected.gameObject.SetActive(_isSelected);
    }
}
