/*
 * Shows one member slot as either occupied or vacant by activating exactly one of its two sprites
 * through SetData.
 */
using UnityEngine;

/// <summary>
/// 队伍列表 - 玩家头像组件
/// </summary>
public class HKUITeamListItemPlayerInfo : MonoBehaviour
{
    [SerializeField] public UISprite spritePlayer; // 当前有玩家的图片
    [SerializeField] public UISprite spriteNoPlayer; // 当前空缺的图片

    public void SetData(bool _isHavePlayer)
    {
        CommonTools.SetActive(spritePlayer, _isHavePlayer);
        CommonTools.SetActive(spriteNoPlayer, !_isHavePlayer);
    }
}
