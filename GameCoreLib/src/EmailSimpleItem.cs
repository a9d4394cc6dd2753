/*
 * Shows one reward entry as an icon and a count. SetData always writes the count. For experience,
 * gold, diamond and stamina item ids it also sets a named sprite from the common icon atlas, and
 * any other id leaves the sprite as it was.
 */
using GameCoreLib;
using UnityEngine;

public class EmailSimpleItem : MonoBehaviour
{
    public UISprite m_icoSprite;
    public UILabel m_numLabel;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
    }

    public void SetData(int _itemId, int _num)
    {
        string icoName = string.Empty;
        // Set before the branches so an unmatched id still shows its count; each branch writes the
        // same text again.
        m_numLabel.text = _num.ToString();
        // For example, _itemId equal to (int)ItemType.Gold with _num 250 shows "250" beside
        // Coin_icon.
        if ((int)ItemType.Exed == _itemId)
        {
            icoName = "Exp_icon";
            m_numLabel.text = string.Empty + _num;
            HKIconManager.SetImage(m_icoSprite, HKAtlasDefine.COMMON_ICON_N, icoName);
        }
        else if ((int)ItemType.Gold == _itemId)
        {
            icoName = "Coin_icon";
            m_numLabel.text = string.Empty + _num;
            HKIconManager.SetImage(m_icoSprite, HKAtlasDefine.COMMON_ICON_N, icoName);
        }
        else if ((int)ItemType.Diamond == _itemId)
        {
            icoName = "Diamond_icon";
            m_numLabel.text = string.Empty + _num;
            HKIconManager.SetImage(m_icoSprite, HKAtlasDefine.COMMON_ICON_N, icoName);
        }
        else if ((int)ItemType.PhyStrength == _itemId)
        {
            icoName = "Physical_icon";
            m_numLabel.text = string.Empty + _num;
            HKIconManager.SetImage(m_icoSprite, HKAtlasDefine.COMMON_ICON_N, icoName);
        }
    }

}
