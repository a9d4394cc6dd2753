using System.Globalization;
using HKWorldBossDefine;
using UnityEngine;

/// <summary>
/// One fighter's row of the world boss's result window (HKUITimeSpaceGradeWindow): his name, his
/// share of the damage (the fraction as a percentage, as HKWorldBossManager logs it) and his items
/// with their counts.
/// </summary>
public class HKUITimeSpaceGradeItem : BaseListItem
{
    public UILabel nameLabel;
    public UILabel damRadioLabel;
    public UIGrid goodsGrid;
    public GameObject goodsTemp;

    public override void OnSetItemData(int index, object obj)
    {
        base.OnSetItemData(index, obj);
        HKGradeItem item = (HKGradeItem)obj;
        nameLabel.text = item.Name;
        damRadioLabel.text = item.DamRadio.ToString("P", CultureInfo.InvariantCulture);

        var itemList = HKSingletonInst<HKNGUIGridTools>.GetInstance().GetCanUseItemList(goodsGrid.gameObject);
        foreach (var pair in item.Items)
        {
            GameObject go = HKSingletonInst<HKNGUIGridTools>.GetInstance().GetNewItemObj(itemList, goodsGrid.gameObject, goodsTemp);
            go.GetComponent<HKUIItem>().SetData(pair.Key, CommonTools.HKUIItemType.ShowItemInfomation, HKUIDefine.WindowType.TimeSpaceGradeWindow).SetItemCountAlone(pair.Value, true);
        }
        HKSingletonInst<HKNGUIGridTools>.GetInstance().UnActiveUnuseItem(itemList);
        goodsGrid.Reposition();
    }
}
