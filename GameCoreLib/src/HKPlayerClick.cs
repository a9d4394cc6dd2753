/*
 * Shows this click widget for a given player and hides it again; clicking it broadcasts event 1092
 * with that player as the payload.
 */
using UnityEngine;

public class HKPlayerClick: MonoBehaviour {
    public HKPlayerL target;

    public void Show(HKPlayerL _target) {
        this.target = _target;
        base.gameObject.SetActive(true);
    }
    public void Hide() {
        this.target = null;
        base.gameObject.SetActive(false);
    }
    public void OnClickEvent() {
        HKEventSystem.getInstance().broadcastEvent(1092, target);
    }
}
