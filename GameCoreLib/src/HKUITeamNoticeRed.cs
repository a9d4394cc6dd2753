/*
 * Red-dot badge on the team invitation button. SetNum shows it with the count for positive values
 * and hides it otherwise, and clicking it opens the TeamNoticeTip window.
 */
using UnityEngine;

// 小红点提醒 - 队伍申请按钮
public class HKUITeamNoticeRed : MonoBehaviour
{
    [SerializeField] public UIButton btn; // UI控件 按钮
    [SerializeField] public UILabel labelNum; // 红点数量文本


    public void Awake()
    {
        EventDelegate.Add(btn.onClick, OnBtnClick); // 添加按钮事件
    }

    private void OnBtnClick()
    {
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.TeamNoticeTip, false);
    }

    public void SetNum(int _num)
    {
        gameObject.SetActive(_num > 0);
        if (_num > 0)
        {
            labelNum.text = _num.ToString();
        }
    }
}
