/*
 * Fills an item slot from an item table row: icon, quality frame, owned count, quality-coloured
 * name, a small icon-name label, quality glow and a particle effect sized to the frame. SetData
 * must run first, because it stores the id, row, click type and window type that the count, stage
 * and click methods read later. Setters return the item so calls can be chained, and a click goes
 * to one of three CommonTools windows chosen by the stored type.
 */
using GameCoreLib;
using DG.Tweening;
using UnityEngine;
using XLua;

public partial class HKUIItem:MonoBehaviour {
	public  HKUIParticleComponent parComp;
	public  UISprite              spriteIcon;
	public  UISprite              spriteGrade;
	public  UILabel               labelName;
	public  UILabel               labelHaveNum;
	public  UILabel               labelContrastHaveNum;
	public  UILabel               labelStage;
	public  UILabel               iconName;
	public  UISprite              grideLight;
	public  UISprite              bottomMaskSp;
	public  HKUIButton            hkButton;
	private int                   currItemId;
	private bool                  onclickEnabled = true;

	private table_item_model currItemData;
	private CommonTools.HKUIItemType currType;
	private int currNeedCount;
	private bool isItemFull;

	private HKUIDefine.WindowType currWinType;

	public HKUIItem SetData(int _itemId, CommonTools.HKUIItemType _type, HKUIDefine.WindowType _winType) {
		SetData(DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().GetItemDataById(_itemId), _type, _winType);
		return this;
	}

	public HKUIItem SetData(table_item_model _itemModel, CommonTools.HKUIItemType _type, HKUIDefine.WindowType _winType) {
		currItemId = _itemModel.id;
		currItemData = _itemModel;
		currWinType = _winType;
		currType = _type;
    
		HKIconManager.SetImage(spriteIcon, HKAtlasDefine.ITEM_ICON_N, _itemModel.icon, false);
		HKIconManager.SetImage(spriteGrade, HKAtlasDefine.ITEM_ICON_N, HKItemDefine.GetQualityImage(_itemModel.grade), false);
    
		if (null != labelHaveNum) {
			labelHaveNum.text = CommonTools.GetHaveNum(_itemModel.id).ToString();
		}
    
		if (null != labelName) {
			labelName.text = string.Format("[{0}]{1}[-]", HKItemDefine.GetQualityColorHex(_itemModel.grade), _itemModel.name_i18n);
		}

		Vector3 scale = this.transform.localScale; //根家播报面板UI的Icon缩小了
		// Only items near full size get the icon-name label; an item scaled to 0.6 skips this
		// block and blanks any label it already has.
		if(scale.x > 0.8) {
			if(null == iconName) {
				// The label prefab is loaded once and parented under the icon; later SetData calls
				// reuse it because iconName is then set.
				var iconNameObj = HKResLoad.GetInstance().Load("Label_IconName", true, AssetBundleType.Prefab, "HKUI/Prefab/Prefab_N/", true) as GameObject;
				iconName            = iconNameObj.GetComponent<UILabel>();
				iconName.transform.parent = spriteIcon.transform;
				iconName.transform.localScale = Vector3.one;
				// Keeps the label above the icon at depth 20 or more: icon depth 5 gives 20, icon
				// depth 30 gives 31.
				var depth = spriteIcon.depth < 20 ? 20:(spriteIcon.depth + 1);
				iconName.depth = depth;
				iconName.spacingX = 0;
				iconName.spacingY = 0;
			}
			if(null != iconName) {
				iconName.text  = string.Format("[C7E9EF]{0}[-]",_itemModel.icon_name_i18n);
				iconName.pivot = UIWidget.Pivot.BottomLeft;
				// Puts the label's bottom-left pivot on the icon's bottom-left corner; a 90 by 90
				// icon gives (-45, -45).
				iconName.transform.localPosition = new Vector3(spriteIcon.width/-2,spriteIcon.height/-2,0);
				iconName.fontSize = 14;
				iconName.overflowMethod = UILabel.Overflow.ResizeHeight;
				iconName.effectStyle = UILabel.Effect.Shadow;
				iconName.effectColor = Color.black;
                iconName.width = spriteGrade.width;
			}
			if (null != grideLight) {
				HKIconManager.SetImage(grideLight, HKAtlasDefine.COMMON_ICON_N, HKItemDefine.GetQualityLight(_itemModel.grade), false);
			}
        
		}
		else if(null != iconName){
			iconName.text = string.Empty;
		}
    
		var path = "FX/UI/"+_itemModel.special_effects;
		// The effect is created once, one depth above the icon; afterwards only its path is
		// swapped on the existing component.
		if (null == parComp) {
			parComp = HKSingletonMonoBehaviour<HKEffectManager>.GetInstance().ShowUIItemQualityEffect(spriteIcon.transform.parent, path, true, spriteIcon.depth+1);
		}
		else {
			parComp.ShowEffect(path, true);
		}

		if (parComp != null) {
			// Scales the effect against a 90-wide frame: a 120-wide frame gives 1.33, and the
			// float divisor keeps the fraction.
			var s = spriteGrade.width / 90f;
			parComp.transform.localScale = new Vector3(s, s, s);
		}
    
		// Only items with a 2D collider get a button, and an existing HKUIButton is reused instead
		// of adding a second.
		if (null != GetComponent<BoxCollider2D>()) {
			if (null == gameObject.GetComponent<HKUIButton>()) {
				hkButton = gameObject.AddComponent<HKUIButton>();
			}
			else {
				hkButton = gameObject.GetComponent<HKUIButton>();
			}
		}
    
		return this;
	}

	/// <summary>
	/// The need count is stored even without the label, but isItemFull changes only when the label
	/// exists; owning 3 of 5 shows 3/5 in H_D53448, while owning 5 of 5 uses H_1ECD9B and marks the
	/// item full.
	/// </summary>
	public HKUIItem SetLabelContrastNeedNum(int _num) {
		currNeedCount = _num;
		if (null != labelContrastHaveNum) {
			var haveNum = CommonTools.GetHaveNum(currItemId);

			isItemFull = haveNum>=_num;
			labelContrastHaveNum.text = string.Format("[{0}]{1}/{2}[-]", haveNum>=_num?HKFontColorDefine.H_1ECD9B:HKFontColorDefine.H_D53448, haveNum, _num);
		}
		return this;
	}

	public bool IsItemFull() {
		return isItemFull;
	}

	public int GetNeedCount() {
		return currNeedCount;
	}

	public int GetItemId() {
		return currItemId;
	}

	/// <summary>
	/// With _displayRules, a count of 1 or less hides the label and 2 or more shows it; otherwise
	/// visibility is left alone.
	/// </summary>
	public HKUIItem SetItemCountAlone(int _count, bool _displayRules = false) {
		if (null != labelHaveNum) {
			labelHaveNum.text = string.Format("[C7E9EF]{0}[-]", _count.ToString());

			if (_displayRules) {
				labelHaveNum.gameObject.SetActive(_count > 1);
			}
		}
		return this;
	}

	public HKUIItem SetItemCountAlone(string _count) {
		if (null != labelHaveNum) {
			labelHaveNum.text = _count;
		}
		return this;
	}

	public HKUIItem SetLabelStage() {
		if (null != labelStage) {
			// Reads the row stored by SetData; kind 10 with step 3 shows "3Grade", and any other
			// kind blanks the label.
			if (currItemData.kind == 10) {
				labelStage.text = currItemData.step + "Grade";
			}
			else {
				labelStage.text = string.Empty;
			}
		}
		return this;
	}

	public HKUIItem HideLabelStage() {
		if (null != labelStage) {
			labelStage.text = string.Empty;
		}
		return this;
	}

	public HKUIItem ChangeOnclickEnabled(bool b) {
		onclickEnabled = b;
		return this;
	}

	public table_item_model GetData() {
		return currItemData;
	}

	private void OnClick() {
		CustomClick();
	}

	[DoNotToLua]
	public void CustomClick() {
		if (!onclickEnabled) {
			return;
		}

		if (currType == CommonTools.HKUIItemType.ShowItemInfomation) {
			CommonTools.ShowItemInfoWindow(currItemId);
		}
		else if (currType == CommonTools.HKUIItemType.ShowItemFrom) {
			CommonTools.ShowItemFromTip(currItemId, currNeedCount, currWinType);
		}
		else if (currType == CommonTools.HKUIItemType.ShowAutoTip) {
			CommonTools.ShowItemTips_New(currItemId, currWinType, currNeedCount);
		}
	}
}
