/*
 * Fills a mercenary slot from a table model, optionally with owned-mercenary data for level and
 * stars. Every public overload funnels into SetData(model, baseData): the id overload prefers
 * owned data and otherwise falls back to the table model with no base data. Only the list-item
 * overload sets the model that GetCurrListItemModel returns, so other overloads leave the last one
 * in place.
 */
using UnityEngine;
using XLua;

/// <summary>
/// HKUIMercenItem >> 佣兵 Item
/// </summary>
public class HKUIMercenItem : MonoBehaviour
{
	public UISprite   spriteIcon;
	public UISprite   spriteGrade;
	public UISprite   spriteGradeIcon;
	public UISprite   spriteGradeKuang;
	public UILabel    labelName;
	public UILabel    labelLv;
	public UILabel    labelTip;
	public UISprite[] spriteStars;

    private HKMercenBaseData currMercenData;
    private HKUIMercensListItemModel currListItemModel;
    public void SetData(HKMercenBaseData _data)
    {
        currMercenData = _data;
        SetData(currMercenData.model, currMercenData);
    }

    public void SetData(HKUIMercensListItemModel _model)
    {
        currListItemModel = _model;
        SetData(currListItemModel.mercenData, _model.mercenBaseData);
    }

    public void SetData(int _id)
    {
        var mercenBaseData = HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().GetMercenBaseDataByMercenId(_id);
        if (mercenBaseData != null)
        {
            SetData(mercenBaseData);
        }
        else
        {
            // Fallback for an unowned mercenary; passing null base data blanks the level and greys
            // every star.
            var mercenData = DataBaseManager<HKMercenModelManager, table_mercen_model>.GetInstance().GetMercenSpellModel(_id, 0);
            SetData(mercenData, null);
        }
    }

	public void SetData(table_mercen_model _data, HKMercenBaseData _baseData) {
		HKIconManager.SetImage(spriteIcon, HKAtlasDefine.MERCEN_ICON_N, _data.icon, false);
		HKIconManager.SetImage(spriteGrade, HKAtlasDefine.MERCEN_ICON_N, HKItemDefine.GetQualityImage((byte)_data.grade), false);

		if (null != spriteGradeIcon) {
			HKIconManager.SetImage(spriteGradeIcon, HKAtlasDefine.MERCEN_ICON_N, HKItemDefine.GetMercenGradeIcon((byte)_data.grade), false);
        }
		if (null != spriteGradeKuang) {
			// The border is shown only when the grade maps to a non-empty sprite name and is
			// hidden otherwise.
			var path = HKItemDefine.GetMercenGradeKuang((byte)_data.grade);
			var isShowKuang = !string.IsNullOrEmpty(path);
			CommonTools.SetActive(spriteGradeKuang, isShowKuang);
			if (isShowKuang) {
				HKIconManager.SetImage(spriteGradeKuang, HKAtlasDefine.MERCEN_ICON_N, path, false);
            }
        }

		if (null != labelName) {
			labelName.text = string.Format("[{0}]{1}[-]", HKItemDefine.GetQualityColorHex(_data.grade), _data.mercen_name_i18n);
		}

		if (null != labelLv) {
			labelLv.text = _baseData == null ? string.Empty : string.Format("Lv.{0}", _baseData.level);
		}

		if (null != labelTip) {
			labelTip.text = string.Format("[{0}]", _data.tips_i18n);
		}

		if (spriteStars != null && spriteStars.Length > 0) {
			for (int i = 0; i < spriteStars.Length; i++) {
				var sprite = spriteStars[i];
				// Star i is lit while starServer exceeds i: starServer 3 with five stars lights
				// the first three and greys the last two.
				var isOpen = _baseData != null && _baseData.starServer > i;
				HKIconManager.SetImage(sprite, HKAtlasDefine.COMMON_ICON_N, isOpen ? "DC_UI_Com_Star" : "DC_UI_Com_Star_Grey", false);
			}
		}
	}

    public HKUIMercensListItemModel GetCurrListItemModel()
    {
        return currListItemModel;
    }
}
