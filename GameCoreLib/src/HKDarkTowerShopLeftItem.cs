/*
 * Holds a stage number and title label and toggles a selection marker.
 */
using UnityEngine;

public class HKDarkTowerShopLeftItem : MonoBehaviour {

    public UILabel title;
    public GameObject selectedGo;

    public int stage;

    public void SetSelected(bool isSelected)
    {
        selectedGo.SetActive(isSelected);
    }
}
