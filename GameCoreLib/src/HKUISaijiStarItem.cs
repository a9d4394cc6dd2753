/*
 * Shows or hides a star's selected background as the stage-up window draws its star row.
 */
using UnityEngine;

public class HKUISaijiStarItem : MonoBehaviour {


    public UISprite selectedBg;

    public void SetData(bool _isSelect)
    {
        selectedBg.gameObject.SetActive(_isSelect);
    }

}
