/*
 * List row for the fight result table, filled by the list through OnSetItemData. A null entry
 * hides the row and clears currModel. Otherwise the row shows the rank and every stat with a
 * shared colour tag chosen by isHero, then calls the base class.
 */
using XLua;

[Hotfix]
public class HKUIGuildFightSceneResultItem : BaseListItem
{
    public HKUICommonPartLittielItem rankItem;
    public UILabel labelPlayerName;
    public UILabel labelKillNum;
    public UILabel labelDeadNum;
    public UILabel labelGetNum;
    public UILabel labelRewardNum;

    public HKUIGuildFightSceneResultItemModel currModel;

    public override void OnSetItemData(int index, object obj) {

        gameObject.SetActive(obj != null);

        if (obj == null) {
            currModel = null;
            return;
        }

        // The list's entries are expected to be HKUIGuildFightSceneResultItemModel instances.
        InitWityItem(obj as HKUIGuildFightSceneResultItemModel);

        base.OnSetItemData(index, obj);
    }

    public void InitWityItem(HKUIGuildFightSceneResultItemModel _model) {

        currModel = _model;

        rankItem.SetData(currModel.rank);

        // The colour tag is prefixed to every label, and integers become text through string
        // concatenation; killNum 7 shows as the tag followed by 7.
        string color = string.Format("[{0}]", currModel.isHero ? HKFontColorDefine.H_1ECD9B : HKFontColorDefine.H_99ADE5);
        labelPlayerName.text = color + currModel.playerName;
        labelKillNum.text = color + currModel.killNum;
        labelDeadNum.text = color + currModel.deadNum;
        labelGetNum.text = color + currModel.getNum;
        labelRewardNum.text = color + currModel.rewardNum;
    }
}
