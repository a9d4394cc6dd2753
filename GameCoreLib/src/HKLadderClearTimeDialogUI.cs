using UnityEngine;

/// <summary>
/// Dialog shown when a ladder fight is still on cooldown: shows the seconds left and offers to
/// clear the cooldown (the server answers with the clear-time event the window listens to).
/// </summary>
public class HKLadderClearTimeDialogUI : MonoBehaviour
{
    public UILabel timeLabel;
    public UIButton okBtn;
    public UIButton cancelBtn;

    void Awake()
    {
        EventDelegate.Add(okBtn.onClick, OnBtnClick);
        EventDelegate.Add(cancelBtn.onClick, OnBtnClick);
    }

    public void ShowUI()
    {
        gameObject.SetActive(true);
        if (timeLabel != null)
        {
            timeLabel.text = HKSingletonMonoBehaviour<HKLadderDataManager>.GetInstance().countDown.ToString();
        }
    }

    void OnBtnClick()
    {
        if (UIButton.current == okBtn)
        {
            HKRequestManager.getInstance().ReqLadderClearTime();
        }
        gameObject.SetActive(false);
    }
}
