/*
 * NGUI tweener that animates the font size of the UILabel on the same object from one size to
 * another. Context menu entries copy sizes between the label and the from and to fields.
 */
using UnityEngine;
public class HKUITweenLabel : UITweener
{
    public int from;
    private UILabel mlabel;
    public int to = 1;
    public UILabel cachedUiLabel
    {
        get
        {
            // The label is looked up on first use and cached. While none is found, each access
            // searches again.
            if (this.mlabel == null)
            {
                this.mlabel = this.transform.GetComponent<UILabel>();
            }
            return this.mlabel;
        }
    }
    protected override void OnUpdate(float factor, bool isFinished)
    {
        if(this.cachedUiLabel == null)
        {
                // The tween turns itself off when there is no label to drive.
                this.enabled = false;
            return;
        }
        
        if(this.cachedUiLabel != null)
        {
            // Linear blend truncated to an int. From 20 to 30 at factor 0.25 gives 22.5, which
            // becomes 22.
            this.cachedUiLabel.fontSize = (int)(this.from * (1f - factor) + this.to * factor);
        }
    
    }
    [ContextMenu("Set 'From' to current value")]
    public override void SetStartToCurrentValue()
    {
        this.from = this.cachedUiLabel.fontSize;
    }
    [ContextMenu("Set 'To' to current value")]
    public override void SetEndToCurrentValue()
    {
        this.to = this.cachedUiLabel.fontSize;
    }
    [ContextMenu("Assume value of 'From'")]
    private void SetCurrentValueToStart()
    {
        this.cachedUiLabel.fontSize = this.from;
    }
    [ContextMenu("Assume value of 'To'")]
    private void SetCurrentValueToEnd()
    {
        this.cachedUiLabel.fontSize = this.to;
    }

}
