/*
 * Draws one player's entry in a fight record. OnSetItemData hides the row when its data is null;
 * otherwise InitWityItem fills the rank, head icon, name and the four counters from the model.
 */
using UnityEngine;
using XLua;
/*** 开拓者-战斗记录的条目
*/

[Hotfix]
public class HKUIHuntKillFightLogItem : BaseListItem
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
    /// <summary>
    /// 绝位数量文本
    /// </summary>
    public UILabel labelJueweiNum;
    /// <summary>
    /// 巅峰币文本
    /// </summary>
    public UILabel labelPeakCoinNum;
    public override void OnSetItemData(int index, object obj)
    {
        // Null data means a list slot with no entry, so the row is hidden and nothing else is
        // touched.
        gameObject.SetActive(!(obj == null));

        if (obj == null)
            return;

        InitWityItem(obj as HKUIHuntKillFightLogItemModel);

        base.OnSetItemData(index, obj);
    }
    /// <summary>
    /// 初始化item
    /// </summary>
    /// <param name="_model"></param>
    public void InitWityItem(HKUIHuntKillFightLogItemModel _model)
    {
        rankItem.SetData(_model.rankNum);

        //显示玩家的头像
        var sIcon = HKIconDefine.getHeadIconByOcc(_model.job);
        // The head icon name is chosen by the player's job and loaded from the common icon atlas.
        HKIconManager.SetImage(spriteIcon, HKAtlasDefine.COMMON_ICON_N, sIcon);
        labelName.text = _model.playerName;
        labelKillNum.text = _model.killNum.ToString();
        labelPeakNum.text = _model.peakNum.ToString();
        labelJueweiNum.text = _model.jueweiNum.ToString();
        labelPeakCoinNum.text = _model.peakCoinNum.ToString();
    }
}
