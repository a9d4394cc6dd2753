/*
 * Draws one ranking row. Null data hides the row; otherwise InitWityItem shows the player's head
 * icon, chosen by job from the common atlas, along with the name, kill count, peak value and rank.
 */
using UnityEngine;
using XLua;
/*** 开拓者-排行榜的条目
*/

[Hotfix]
public class HKUIHuntKillRankItem : BaseListItem
{
    /// <summary>
    /// 排行的物品
    /// </summary>
    public HKUICommonPartLittielItem rankItem;
    /// <summary>
    /// 头像
    /// </summary>
    public UISprite spriteIcon;
    /// <summary>
    /// 名字
    /// </summary>
    public UILabel labelName;

    /// <summary>
    /// 击杀文本
    /// </summary>
    public UILabel labelKillNum;
    /// <summary>
    /// 巅峰值文本
    /// </summary>
    public UILabel labelPeakNum;
    public override void OnSetItemData(int index, object obj)
    {
        // A null entry is an empty list slot, so the row is hidden and not filled.
        gameObject.SetActive(!(obj == null));

        if (obj == null)
            return;

        InitWityItem(obj as HKUIHuntKillRankModel);

        base.OnSetItemData(index, obj);
    }
    /// <summary>
    /// 初始化item
    /// </summary>
    /// <param name="_model"></param>
    public void InitWityItem(HKUIHuntKillRankModel _model)
    {
        //显示玩家的头像
        var sIcon = HKIconDefine.getHeadIconByOcc(_model.job);
        HKIconManager.SetImage(spriteIcon, HKAtlasDefine.COMMON_ICON_N, sIcon);
        labelName.text = _model.playerName;
        labelKillNum.text = _model.killNum.ToString();
        labelPeakNum.text = _model.peakNum.ToString();
        rankItem.SetData(_model.rankNum);
    }
}
