/*
 * Wraps a progress bar with an optional icon for a scene item, and skips any part that is not
 * assigned.
 */
using System;
using UnityEngine;

public class HKSceneItemJinDuTiao : MonoBehaviour {
    public UIProgressBar ProcBar;
    public UISprite Icon;
    void Init(String _iconName = "") {
        // A null or empty icon name disables the icon instead of setting a sprite on it.
        if (!String.IsNullOrEmpty(_iconName)) {
            if (this.Icon != null) {
                Icon.enabled = true;
                Icon.spriteName = _iconName;
            }
        } else {
            if (this.Icon != null) {
                Icon.enabled = false;
            }
        }
    }
    public void SetProc(float _proc) {
        if (this.ProcBar != null) {
            this.ProcBar.value = _proc;
        }
    }
}
