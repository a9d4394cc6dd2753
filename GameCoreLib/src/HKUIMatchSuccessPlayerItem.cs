using UnityEngine;
using XLua;
/// <summary>
/// Description:  猎杀匹配成功每个具体匹配人信息
/// </summary>
[Hotfix]
public class HKUIMatchSuccessPlayerItem :MonoBehaviour
{
    /// <summary>
    /// 职业的图标
    /// </summary>
    public UISprite spriteIcon;
    /// <summary>
    /// 玩家名字
    /// </summary>
    public UILabel labelName;

    /// <summary>
    /// UIMatchSuccessPlayerItem
    /// </summary>
    public void SetData(HKUIMatchSuccessPlayerModel _model)
    {
        // The head icon comes from the occupation id, and the name is shown as given.
        CommonTools.SetPlayerHeadIcon(spriteIcon,_model.occ);
        labelName.text = _model.playerName;
    }
}
