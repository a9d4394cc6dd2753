/*
 * Tab button for one buyer-count tier. SetData stores the tier in currNumType, labels it,
 * unhighlights it and sets its red dot from HKDailyGiftRedManager.
 */
using UnityEngine;

public class HKUITeamRechargeTabItem : MonoBehaviour
{
    public UILabel labelTitle;
    public UISprite spriteRed;
    public UISprite spriteSelecd;
    public int currNumType;

    public HKUITeamRechargeTabItem.OnClickDelegate OnItemClick;

    public void SetData(int _numType)
    {
        this.currNumType = _numType;
        this.labelTitle.text = string.Format("{0} Buyers", this.currNumType);

        this.ChangeSelected(false);
        this.SetRed();
    }
    
    public void ChangeSelected(bool _b)
    {
        CommonTools.SetActive(this.spriteSelecd, _b);
    }
    
    public void SetRed()
    {
        bool isShow = HKDailyGiftRedManager.ShowRedByTeamRechargeTab(this.currNumType);
        CommonTools.SetActive(this.spriteRed, isShow);
    }
    
    /// <summary>
    /// Passes itself to its OnItemClick subscriber. HKUITeamRecharge subscribes when it creates the
    /// tab.
    /// </summary>
    private void OnClick()
    {
        this.OnItemClick(this);
    }
    
    public delegate void OnClickDelegate(HKUITeamRechargeTabItem _item);
}
