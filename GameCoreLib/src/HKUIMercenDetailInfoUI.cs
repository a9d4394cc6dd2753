/*
 * Fills the mercenary detail labels from a HKUIMercensListItemModel. An obtained mercenary shows
 * its server values; any other shows its table values at level 1. Show hides the panel for a null
 * model, and Hide also drops the stored model. SetText lets any label be left unassigned.
 */
using UnityEngine;

/// <summary>
/// 佣兵界面的详细属性：名字、等级、战力与各项属性。已获得的佣兵显示服务器给的数值，
/// 未获得的显示表里的初始数值
/// </summary>
public class HKUIMercenDetailInfoUI : HKUIMercenBaseUI
{
    public UILabel labelName;
    public UILabel labelLevel;
    public UILabel labelPower;
    public UILabel labelHp;
    public UILabel labelAttack;
    public UILabel labelDefence;
    public UILabel labelCritical;
    public UILabel labelCriticalBreak;
    public UILabel labelHurtAdd;
    public UILabel labelHurtRed;
    public UILabel labelTips;

    private HKUIMercensListItemModel currModel;

    public override void Show(HKUIMercensListItemModel _data)
    {
        base.Show(_data);
        currModel = _data;
        // The panel is active for any non-null model; when mercenData is missing the labels keep
        // their earlier text.
        gameObject.SetActive(null != _data);
        if (null == _data || null == _data.mercenData)
        {
            return;
        }
        table_mercen_model model = _data.mercenData;
        // Server values are used only when IsGet is true; otherwise baseData stays null and every
        // line below falls back to the table row.
        HKMercenBaseData baseData = _data.IsGet ? _data.mercenBaseData : null;

        SetText(labelName, model.mercen_name_i18n);
        SetText(labelTips, model.tips_i18n);
        // A mercenary not yet obtained always shows Lv.1.
        SetText(labelLevel, string.Format("Lv.{0}", null != baseData ? baseData.level : 1));
        // Power is read from the model in both cases, with no table fallback.
        SetText(labelPower, _data.Power.ToString());
        SetText(labelHp, (null != baseData ? baseData.hp : model.hp).ToString());
        SetText(labelAttack, (null != baseData ? baseData.attack : model.attack).ToString());
        SetText(labelDefence, (null != baseData ? baseData.defence : model.defence).ToString());
        SetText(labelCritical, (null != baseData ? baseData.critical : model.critical).ToString());
        SetText(labelCriticalBreak, (null != baseData ? baseData.critical_break : model.critical_break).ToString());
        SetText(labelHurtAdd, (null != baseData ? baseData.hurt_add : model.hurt_add).ToString());
        SetText(labelHurtRed, (null != baseData ? baseData.hurt_red : model.hurt_red).ToString());
    }

    public override void Hide()
    {
        base.Hide();
        currModel = null;
        gameObject.SetActive(false);
    }

    private static void SetText(UILabel _label, string _text)
    {
        if (null != _label)
        {
            // A null text clears the label instead of leaving the old text.
            _label.text = _text ?? string.Empty;
        }
    }
}
