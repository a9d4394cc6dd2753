using UnityEngine;

/// <summary>
/// One bounty quest of the bounty window (HKTaskXuanShangWindow): its target and, while its reward
/// can be taken (state 1), the reward button, whose click hands the quest id on (ClickButton).
/// The click handlers are the ones the Lua hotfix bridge wraps.
/// </summary>
public class HKTaskXuanShangItem : MonoBehaviour
{
    public delegate void ClickButton(int _id);

    public UILabel m_targetLabel;
    public UIButton m_rewardButton;
    public ClickButton onRewardClick;

    public table_task_xuanshang Data;

    void Awake()
    {
        EventDelegate.Add(m_rewardButton.onClick, () =>
        {
            if (onRewardClick != null)
            {
                onRewardClick(Data.id);
            }
        });
    }

    /// <summary>
    /// The quest and its state from the server (0 not done, 1 reward to take, 2 taken).
    /// </summary>
    public void SetData(table_task_xuanshang _data, int _state)
    {
        Data = _data;
        m_targetLabel.text = _data.target_name_i18n;
        m_rewardButton.gameObject.SetActive(_state == 1);
    }
}
