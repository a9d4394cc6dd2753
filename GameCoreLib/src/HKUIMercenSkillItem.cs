/*
 * Renders one mercenary skill slot from a HKUIMercenSkillItemModel: the icon, the name and level
 * label, an optional red tip dot, a selection highlight and an unlock effect. SetData stores the
 * model and redraws every part. It always stops the effect and clears the selection, so a caller
 * that wants the slot highlighted or the effect playing must call ChangeSelect or ShowOpenEffect
 * after it. A locked skill (IsOpen false) gets a darkened icon and its unlock star level in place
 * of its level.
 */
using GameCoreLib;
using UnityEngine;

public class HKUIMercenSkillItem : MonoBehaviour
{
	public UISprite spriteIcon;

	public UILabel labelSkillName;

	public UILabel labelLv;

	public UISprite spriteSelect;

	public UISprite spriteRed;

	private HKUIMercenSkillItemModel currSkillItemModel;

	/// <summary>
	/// Star level shown for a locked skill; SetData stores whatever the caller passes, including 0
	/// for open skills.
	/// </summary>
	public int openStarLv;

	public ParticleSystem openEffect;

	public void SetData(HKUIMercenSkillItemModel _model, int _openStarLv)
	{
		SetData(_model, _openStarLv, null);
	}

	public void SetData(HKUIMercenSkillItemModel _model, int _openStarLv, HKMercenBaseData _mercenData)
	{
		this.currSkillItemModel = _model;
		this.openStarLv = _openStarLv;
		this.ShowOpenEffect(false);
		HKIconManager.SetImage(this.spriteIcon, HKAtlasDefine.SKILL_ICON_New, this.currSkillItemModel.SkillData.skill_icon, false);
		CommonTools.SetSpriteBlack(this.spriteIcon, !this.currSkillItemModel.IsOpen);
		this.SetName(this.currSkillItemModel.IsOpen, this.currSkillItemModel.SkillData.skill_name_i18n);
		if (null != this.labelLv)
		{
			string fontColor = (!this.currSkillItemModel.IsOpen) ? HKFontColorDefine.H_4A5C87 : HKFontColorDefine.H_C7E9EF;
			// For example, a locked skill with _openStarLv 4 shows "4 star unlock", and an open
			// skill at Level 3 shows "Lv.3", each wrapped in its own color markup.
			string arg = (!this.currSkillItemModel.IsOpen) ? (_openStarLv + " star unlock") : ("Lv." + this.currSkillItemModel.Level);
			this.labelLv.text = string.Format("[{1}]{0}[-]", arg, fontColor);
		}
		if (null != this.spriteRed)
		{
			// The two-argument overload passes null here, which keeps the red dot hidden whatever
			// the skill state.
			if (_mercenData == null)
			{
				this.spriteRed.alpha = 0f;
			}
			else
			{
				bool flag = HKSingletonMonoBehaviour<HKMercenRedManager>.GetInstance().MercenSkillSingleSkillTip(_mercenData, _model.skillId);
				this.spriteRed.alpha = (float)((!flag) ? 0 : 1);
			}
		}
		this.ChangeSelect(false);
	}

	private void SetName(bool _isOpen, string _name)
	{
		string fontColor = (!_isOpen) ? HKFontColorDefine.H_4A5C87 : HKFontColorDefine.H_E9E5B9;
		// A name longer than two characters is wrapped in color tags as it is; a shorter name is
		// split into its first character, two spaces and the rest, so a two-character name shows
		// with a gap between its characters.
		if (_name.Length > 2)
		{
			this.labelSkillName.text = string.Format("[{1}]{0}[-]", _name, fontColor);
		}
		else
		{
			this.labelSkillName.text = string.Format("[{2}]{0}  {1}", _name.Substring(0, 1), _name.Substring(1), fontColor);
		}
	}

	public void ChangeSelect(bool b)
	{
		if (null == this.spriteSelect)
		{
			return;
		}
		this.spriteSelect.alpha = (float)((!b) ? 0 : 1);
	}

	public HKUIMercenSkillItemModel GetCurrData()
	{
		return this.currSkillItemModel;
	}

	public void ShowOpenEffect(bool _show)
	{
		if (null != this.openEffect)
		{
			HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(this.openEffect, _show, false);
		}
	}
}
