/*
 * Runs a timed bar for a revive or collection wait by tweening a sprite's width between zero and
 * the background width. SetData stores the direction and the owning UI and starts the widget
 * hidden. StartRevive shows the widget and restarts the tween. When the tween ends, OnFinished
 * hides the widget again, and in the ruins guide scene it reports the collection as finished for
 * the owner's target. SetData must run before the tween can finish, because OnFinished reads
 * parentUI.
 */
using UnityEngine;

public class HKReviveLife: MonoBehaviour {
    public UISprite spriteTime;
    public float reviveTime = 10f;
    private bool rightToLeft = true;
    private GameObject parentUI;
    public UISprite spriteBG;
    private int spriteMaxWidth {
        get {
            return spriteBG.width;
        }
    }
    void Start() {
        // Hooks OnFinished to the tween's completion callback once at startup, so each later
        // restart of the tween ends in OnFinished.
        EventDelegate.Add(spriteTime.GetComponent<TweenWidth>().onFinished, this.OnFinished);
    }
    public void SetData(bool _rightToLeft, GameObject _parentUI) {
        rightToLeft = _rightToLeft;
        parentUI = _parentUI;
        base.gameObject.SetActive(false);
    }
    public void StartRevive() {
        base.gameObject.SetActive(true);
        TweenWidth tw = spriteTime.GetComponent<TweenWidth>();
        // The bar shrinks by default: a 200-wide background gives a width going from 200 down to 0
        // over reviveTime seconds.
        if (rightToLeft) {
            tw.from = this.spriteMaxWidth;
            tw.to = 0;
        } else {
            tw.from = 0;
            tw.to = this.spriteMaxWidth;
        }
        tw.duration = reviveTime;
        tw.enabled = true;
        // Rewinding puts the tween back at its from value, so calling StartRevive again in the
        // middle of a run starts over with the full duration.
        tw.ResetToBeginning();
    }
    public void OnFinished() {
        base.gameObject.SetActive(false);
        if (CommonTools.IsInSceneRuinsGuide()) {
            if (parentUI.GetComponent<HKCollectionGoodUI>() != null) {
                HKCollectionGoodL target = parentUI.GetComponent<HKCollectionGoodUI>().GetTarget();
                HKRuinsDataManager.GetInstance().CollectionFinish(target);
            }
        }
    }
}
