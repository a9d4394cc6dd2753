/*
 * Preview layer of the next-day reward window; its close button switches the window back to the
 * receive view.
 */
using UnityEngine;

public class HKUITomorrowReceiveWearingPreviewView : HKUITomorrowReceiveSubView 
{
    #region Fields

    public UIButton closePreviewBtn;

    #endregion
    
    #region Methods

    void Start()
    {
        EventDelegate.Add(closePreviewBtn.onClick, EventClick_ClosePreviewBtn);
    }

    void EventClick_ClosePreviewBtn()
    {
        parentWin.SetShowLayer(HKUITomorrowReceiveWindow.ViewType.ReceiveView);
    }

    #endregion
}
