/*
 * Shows a text tip at a local position, hides it after five seconds, and cancels the pending close
 * whenever the object is hidden or disabled.
 */
using UnityEngine;

public class HKForgeAdditionTip : MonoBehaviour {
    public UILabel tipLabel;

    public HKForgeAdditionTip() {
    }

    public void ShowTip(string _tipText, Vector3 _pos) {
        this.tipLabel.text = _tipText;
        base.gameObject.SetActive(true);
        base.transform.localPosition = _pos;
        base.Invoke("CloseTip", 5f);
    }

    private void OnDisable() {
        this.CloseTip();
    }

    public void CloseTip() {
        // Cancels every pending Invoke on this behaviour, so a close scheduled by ShowTip cannot
        // fire after the tip is already hidden.
        base.CancelInvoke();
        base.gameObject.SetActive(false);
    }
}
