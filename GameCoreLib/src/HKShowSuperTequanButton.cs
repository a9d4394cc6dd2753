using UnityEngine;

/// <summary>
/// 显示超级特权加成说明的按钮
/// </summary>
public class HKShowSuperTequanButton : MonoBehaviour
{
    public UILabel desLabel;

    /// <summary>
    /// 说明文字，由RefershDes显示
    /// </summary>
    public string Des;

    /// <summary>
    /// 把Des写到说明文字上
    /// </summary>
    public void RefershDes()
    {
        if (desLabel != null)
        {
            desLabel.text = Des;
        }
    }
}
