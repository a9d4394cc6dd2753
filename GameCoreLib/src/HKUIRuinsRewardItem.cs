/*
 * Renders one reward-log entry as a single rich-text line. The line holds the colour-tagged time,
 * a sentence naming the player and the ruin of the scene entered, and event text chosen by type.
 * It ends with a gold amount and each item reward coloured by grade.
 */
using System.Text;

public class HKUIRuinsRewardItem : BaseListItem
{
    public UILabel labelMess;

    public override void OnSetItemData(int index, object obj)
    {
        // Null data hides this row and leaves it unfilled.
        gameObject.SetActive(obj != null);
        if (obj == null) return;
        InitWityItem(obj as HKUIRuinsRewardModel);
        base.OnSetItemData(index, obj);
    }

    public void InitWityItem(HKUIRuinsRewardModel _model)
    {
        var stringBuilder = new StringBuilder();
        // This colour tag has no closing [-], so it colours the remaining text.
        stringBuilder.AppendFormat("[{0}]", HKFontColorDefine.H_99ADE5);
        stringBuilder.AppendFormat("[{1}]{0}[-]", _model.timeStr, HKFontColorDefine.H_1ECD9B);
        var ruinsName = string.Empty;
        var cbdgData =
            DataBaseManager<HKcbdgDataManager, table_cbdg_data>.GetInstance().GetDataBySceneId(HKRuinsDataManager
                .GetInstance().enterSceneId);
        // The ruin name stays empty when no table row matches the entered scene id.
        if (cbdgData != null)
            ruinsName = cbdgData.name_i18n;
        stringBuilder.AppendFormat(
            HKI18NDefine.RuinsTitle8, _model.playerName
                                      , HKFontColorDefine.H_FFFFFF, HKFontColorDefine.H_D53448, ruinsName);
        // Type 0 uses RuinsTitle9 and type 1 uses RuinsTitle10 with "BOSS" when isBoss; any other
        // type adds no event text.
        if (_model.type == 0)
        {
            stringBuilder.AppendFormat(
                HKI18NDefine.RuinsTitle9, _model.typeName);
        }
        else if (_model.type == 1)
        {
            stringBuilder.AppendFormat(
                HKI18NDefine.RuinsTitle10, _model.isBoss ? "BOSS" : string.Empty, _model.typeName);
        }

        //Gold
        if (_model.goldNum > 0)
            stringBuilder.Append($" [{HKItemDefine.GetQualityColorHex(4)}]{"Gold"} x {_model.goldNum}");
        //奖励
        foreach (var r in _model.rewards)
        {
            // Each reward maps item id to count, e.g. {id: 2} appends " [grade colour]item name x
            // 2".
            var itemModel = DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().GetItemDataById(r.Key);
            stringBuilder.Append(
                $" [{HKItemDefine.GetQualityColorHex(itemModel.grade)}]{itemModel.name_i18n} x {r.Value}");
        }
        labelMess.text = stringBuilder.ToString();
    }
}
