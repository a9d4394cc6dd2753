/*
 * A modal window that shows one skill's icon, name, level and description. Each SetData overload
 * stores its row, clears the other kind and hands the shared fields to Show, which fills only the
 * widgets that are assigned.
 */
using UnityEngine;
using GameCoreLib;

/// <summary>
/// 数值成长技能: shows one active or passive skill of a growth system.
/// </summary>
[HKUITypeDefine(WindowType = HKUIDefine.WindowType.SZCZ_SkillUpgradeWindow, LayerType = WindowLayerType.ModalWindow)]
public class HKSZCZ_SkillUpgradeWindow : HKUIWindowBase
{
    public UISprite icon;

    public UILabel nameLabel;

    public UILabel levelLabel;

    public UILabel descLabel;

    [HideInInspector]
    public table_soul_skill skill_model;

    [HideInInspector]
    public table_soul_skill_passive skill_passive_model;

    public void SetData(table_soul_skill _model)
    {
        skill_model = _model;
        skill_passive_model = null;
        // The fields are stored before this check, so a null row clears both models but leaves the
        // widgets showing the previous skill.
        if (_model == null) return;
        Show(_model.icon, _model.name_i18n, _model.level, _model.desc_i18n);
    }

    public void SetData(table_soul_skill_passive _model)
    {
        skill_model = null;
        skill_passive_model = _model;
        if (_model == null) return;
        Show(_model.icon, _model.name_i18n, _model.level, _model.desc_i18n);
    }

    private void Show(string _icon, string _name, int _level, string _desc)
    {
        if (icon != null)
        {
            HKIconManager.SetImage(icon, HKAtlasDefine.SKILL_ICON_New, _icon);
        }
        if (nameLabel != null)
        {
            nameLabel.text = _name;
        }
        if (levelLabel != null)
        {
            // A level of 3 is shown as "Lv.3".
            levelLabel.text = string.Format("Lv.{0}", _level);
        }
        if (descLabel != null)
        {
            descLabel.text = _desc;
        }
    }
}
