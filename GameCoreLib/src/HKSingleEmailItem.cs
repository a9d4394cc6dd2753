/*
 * Fills one mail row with a colored title and date, and records the summed label heights so the
 * list can place the next row.
 */
using UnityEngine;

/// <summary>
/// 一封邮件的显示:标题和发送时间；在邮件列表和邮件详情里使用
/// </summary>
public class HKSingleEmailItem : MonoBehaviour
{
    public UILabel titleLabel;
    public UILabel timeLabel;

    /// <summary>
    /// 显示的邮件
    /// </summary>
    public HKMailVo voData;

    /// <summary>
    /// 这一项的总高度，列表按它排下一项
    /// </summary>
    public int totalHight;

    public void SetData(HKMailVo _vo)
    {
        voData = _vo;
        titleLabel.text = string.Format("[{0}]{1}[-]", HKFontColorDefine.H_C7E9EF, voData.title);
        // The date reads as year/month/day, two spaces, then 24-hour time with seconds.
        timeLabel.text = string.Format("[{0}]{1}[-]", HKFontColorDefine.H_99ADE5, voData.Date.ToString("yyyy/MM/dd  HH:mm:ss"));
        totalHight = titleLabel.height + timeLabel.height;
    }
}
