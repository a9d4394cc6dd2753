using UnityEngine;

/// <summary>
/// 点击时打开物品的获取途径提示
/// </summary>
public class HKUIShowItemFromButton : MonoBehaviour
{
    /// <summary>
    /// 要显示获取途径的物品
    /// </summary>
    public int ItemId;

    private void OnClick()
    {
        CommonTools.ShowItemFromTip(ItemId, 0);
    }
}
