/*
 * Shows or hides a tab's selected background.
 */
using UnityEngine;

public class HKUISaijiTabItem : MonoBehaviour {


    public UISprite selectedBg;


    public void SetSelect(bool _isSelected)
    {
        this.selectedBg.gameObject.SetActive(_isSelected);
    }
}
