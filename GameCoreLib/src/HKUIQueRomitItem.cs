/*
 * Shows one number entry, using the coin or exp sprite, with an empty title.
 */
using UnityEngine;

public class HKUIQueRomitItem : MonoBehaviour
{
    public UISprite icon;

    public UILabel title;

    public UILabel numUiLabel;

    public void UpdateInfo(bool isCoin, int num)
    {
        if (isCoin)
        {
            icon.spriteName = "Coin_icon";
        }
        else
        {
            icon.spriteName = "Exp_icon";
        }

        title.text = string.Empty;

        numUiLabel.text = num.ToString();
    }
}
