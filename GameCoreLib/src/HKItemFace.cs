/*
 * Shows one item slot in NGUI. Each SetData overload takes an item id, a table model or a bag
 * copy, stores the model, the copy and the equipment position, and passes them all to ApplyData.
 * ApplyData either clears the slot when there is no model, or runs the normal, equipment and gem
 * install steps in that order. Those steps call the public Set* methods, which fill or hide single
 * labels and sprites, and most of them skip a widget the prefab leaves null. Clicks run the
 * onItemClick callback and can then open the item source window for the current model.
 */
using UnityEngine;
using System;
using GameCoreLib;

public partial class HKItemFace : MonoBehaviour {
    //物品面里面的各个物体
    public UILabel name_label;          //名字
    public UILabel simple_name_label;   //小名字
    public UILabel num_label;           //数量
    public UILabel lv_Label;            //等级
    public UILabel quality_Label;       //品质
    public UILabel jie_lv_label;        //阶数等级
    public UILabel growup_lv_label;     //强化等级
    public UILabel jinglian_lv_label;   //精练等级
    public UILabel shenlian_lv_label;   //神炼等级
    public UILabel gem_attr_label;      //晶石属性

    public UISprite selected_sp;        //选中状态显示
    public UISprite icon_sp;            //道具的icon
    public UISprite chip_sp;            //属于碎片的icon
    public UISprite cd_sp;              //cd标记
    public UISprite better_sp;          //比更好的状态显示
    public UISprite quality_sp;         //道具的品质
    public UISprite bottomMaskSp;

    public GameObject equip_go;          //装备状态显示
    public GameObject mark_go;           //标记

    public HKUIParticleComponent parComp;       //实例化出来的特效
    public bool disableEffect = false;

    public bool openItemFromeWin = false;   //是否打开途径

    public System.Object customData = null;     //自定义数值 可以用于其他显示 update时必须清空

    public HKItemDataL itemData = null;         //道具的背包副本数据  可能会为null  

    [HideInInspector]
    public table_item_model itemModel = null;  //道具的配表数据   不可能为null

    public delegate void OnItemClickDelegate(HKItemFace _item);
    /// <summary>
    /// Gets this face as its argument and runs before the source window opens in OnClick.
    /// </summary>
    public OnItemClickDelegate onItemClick = null;     //Item被点击的时候回调

    /// <summary>
    /// Read by ClearData: when it is not 无, an empty slot shows the placeholder icon for this
    /// position instead of hiding the icon.
    /// </summary>
    public HKItemDefine.装备部位 equip_pos = HKItemDefine.装备部位.无;
    /// <summary>
    /// Only records the last value passed to SetBlackAndWhiteState; the tinting itself happens
    /// there.
    /// </summary>
    public bool isBlackWhite = false;                  //灰色状态  进度条里面

    /// <summary>
    /// The callback runs first, so if it changes itemModel or openItemFromeWin, that changes
    /// whether and for which item the source window opens.
    /// </summary>
    public void OnClick() {
        if (onItemClick != null) {
            onItemClick(this);
        }
        if (openItemFromeWin) {
            OpenItemFromeWindow();
        }
    }

    public void OpenItemFromeWindow() {
        // No window opens for a face without a model or with model id 0, such as a cleared slot.
        if (null == itemModel || 0 == itemModel.id) {
            return;
        }

        HKUIItemFromWindow_New item_from_win = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<HKUIItemFromWindow_New>(HKUIDefine.WindowType.ItemFromWindow);
        if (item_from_win != null) {
            item_from_win.SetData(itemModel.id);
        }
    }

    /// <summary>
    /// 设置道具
    /// </summary>
    /// <param name="_item_model_id">物品id</param>
    /// <param name="_item_num">物品数量</param>
    public void SetData(int _item_model_id, int _item_num) {
        table_item_model model = DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().GetItemDataById(_item_model_id);
        // Wraps the id and count in a fresh bag copy and goes through the copy overload, so the
        // count label and CD check run as they do for a bag item; the equipment position falls
        // back to 无.
        HKItemDataL data = new HKItemDataL();
        data.num = _item_num;
        data.itemModelId = _item_model_id;
        SetData(data);
    }

    /// <summary>
    /// 设置道具
    /// </summary>
    /// <param name="_item_model_id">物品id</param>
    /// <param name="_equip_pos">其实位置</param>
    public void SetData(int _item_model_id, HKItemDefine.装备部位 _equip_pos = HKItemDefine.装备部位.无) {
        table_item_model model = DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().GetItemDataById(_item_model_id);
        // If the lookup yields null, ApplyData clears the slot.
        SetData(model, _equip_pos);
    }

    /// <summary>
    /// 设置道具
    /// </summary>
    /// <param name="_itemModel">道具的数据模型</param>
    /// <param name="_equip_pos">其实位置</param>
    public void SetData(table_item_model _itemModel, HKItemDefine.装备部位 _equip_pos = HKItemDefine.装备部位.无) {
        // Drops any earlier bag copy so the install steps treat the slot as model-only: no count
        // update, CD hidden, and no growup, jinglian or shenlian labels.
        this.itemData = null;
        ApplyData(_itemModel, _equip_pos);
    }

    private void ApplyData(table_item_model _itemModel, HKItemDefine.装备部位 _equip_pos) {
        this.itemModel = _itemModel;
        // equip_pos is stored before the null check because ClearData reads it to choose the
        // empty-slot icon, so passing a null model with a position shows that position's
        // placeholder.
        this.equip_pos = _equip_pos;
        if (itemModel == null) {
            ClearData();
            return;
        }
        // Order matters for kind 4: InstallGemInfo redraws the quality sprite after
        // InstallNormalInfo's SetQuality.
        InstallNormalInfo();
        InstallEquipInfo();
        InstallGemInfo();
    }

    /// <summary>
    /// 设置道具
    /// </summary>
    /// <param name="_itemData">道具的副本数据</param>
    /// <param name="_equip_pos">其实位置</param>
    public void SetData(HKItemDataL _itemData, HKItemDefine.装备部位 _equip_pos = HKItemDefine.装备部位.无) {
        this.itemData = _itemData;
        // Setting itemData first lets the Install steps see the copy; a null copy clears the slot
        // through the shared path.
        ApplyData(_itemData != null ? _itemData.itemModel : null, _equip_pos);
    }

    //装载道具普通显示部分
    private void InstallNormalInfo() {
        SetIconState(itemModel.icon, true);
        // The name text is colored by the model's grade.
        SetNameState(HKFontColorDefine.ToString_Quality(itemModel.name_i18n, (int)itemModel.grade), true);
        SetSimpleNameState(itemModel.icon_name_i18n, true);
        SetQuality(itemModel.grade, true);
        SetItemEffect(itemModel.special_effects, true);
        // A model-only slot hides the CD marker and leaves the count label in whatever state it
        // had before.
        if (itemData == null) {
            SetCDState(false);
            return;
        }

        SetCDState(itemData.GetCDState());
        // The count is shown as plain text, e.g. num 5 gives "5"; a count of 0 still shows "0".
        SetItemNumState(itemData.num + "", true);
    }

    //装载装备显示部分
    private void InstallEquipInfo() {
        // Only kind 10 gets the step and level labels; other kinds hide the step label but leave
        // the growup, jinglian and shenlian labels as they were.
        if (itemModel.kind != 10) {
            SetJieLv(0, false);
            return;
        }
        // SetJieLv hides the label by itself when the step is 0 or less.
        SetJieLv(itemModel.step, true);

        if (itemData == null) {
            SetGrowUpLv(0, false);
            SetJingLianLv(0, false);
            SetShenLianLv(string.Empty, false);
            return;
        }

        //查询装备的部位来显示强化等级和精炼等级
        HKEquipPosition equipPosition = HKSingletonMonoBehaviour<HKEquipPositionDataManager>.GetInstance().GetEquipPosition((HKItemDefine.装备部位)itemData.itemModel.equipment_position);
        //装备是否穿着
        if (itemData.inBody) {
            // Worn items take their levels from the record returned for their equipment position,
            // not from the item itself; jinglian appears only above 0.
            SetGrowUpLv(equipPosition.strengthenLevel, true);
            SetJingLianLv(equipPosition.jinglianLevel, equipPosition.jinglianLevel > 0 ? true : false);
            SetShenLianLv(equipPosition.GetShenLianName(), true);
        } else {
            // Items not worn hide all three level labels.
            SetGrowUpLv(0, false);
            SetJingLianLv(0, false);
            SetShenLianLv(string.Empty, false);
        }
    }

    //装载晶石专有显示部分
    private void InstallGemInfo() {
        // Only kind 4 gets the gem frame and attribute label; other kinds leave gem_attr_label
        // untouched.
        if (itemModel.kind != 4) {
            return;
        }
        SetGemQuality(itemModel.grade, true);
        if (itemData == null) {
            return;
        }
        // The attribute label shows the copy's model name; without a copy it keeps its previous
        // text.
        SetGemAttr(itemData.itemModel.name_i18n, true);
    }

    /// <summary>
    /// 设置品质底图坏境状态 装备显示栏图片底圈
    /// </summary>
    /// <param name="quality">品质品级</param>
    /// <param name="isShow">是否显示</param>
    public void SetQuality(int quality, bool isShow) {
        if (null != quality_sp) {
            // Unlike SetGemQuality, the image is swapped only when shown, so hiding keeps the last
            // image; the label always gets the number as text, e.g. grade 3 gives "3".
            if (isShow) {
                HKIconManager.SetImage(quality_sp, HKAtlasDefine.COMMON_ICON_N, HKItemDefine.GetQualityImage(quality));
            }
            NGUITools.SetActive(quality_sp.gameObject, isShow);
        }

        if (null != quality_Label) {
            quality_Label.text = quality + "";
            NGUITools.SetActive(quality_Label.gameObject, isShow);
        }
    }

    //设置晶石的底框
    public void SetGemQuality(int quality, bool isShow) {
        if (null != quality_sp) {
            // The image is set even when isShow is false.
            HKIconManager.SetImage(quality_sp, HKAtlasDefine.COMMON_ICON_N, HKItemDefine.GetQualityImage(quality));
            NGUITools.SetActive(quality_sp.gameObject, isShow);
        }

        if (null != quality_Label) {
            quality_Label.text = quality + "";
            NGUITools.SetActive(quality_Label.gameObject, isShow);
        }
    }

    /// <summary>
    /// 设置特效状态
    /// </summary>
    /// <param name="_isShow">是否显示特效</param>
    public void SetItemEffect(string effect_path, bool _isShow) {
        // The prefix is always added, so the empty name passed by ClearData becomes "FX/UI/".
        effect_path = "FX/UI/" + effect_path;
        // The effect component is created once and then reused; disableEffect forces it hidden
        // whatever _isShow says.
        if (null != this.parComp) {
            this.parComp.ShowEffect(effect_path, disableEffect ? false : _isShow);
        } else {
            // A new effect is placed one depth above the icon so it draws over it.
            this.parComp = HKSingletonMonoBehaviour<HKEffectManager>.GetInstance().ShowUIItemQualityEffect(transform, effect_path, disableEffect ? false : _isShow, icon_sp.depth + 1);
        }

        if (null != parComp) {
            parComp.RefershSortOrder();

            // The effect scale follows the quality frame width on all three axes: a frame 90 wide
            // gives 1, a frame 135 wide gives 1.5.
            var scale = quality_sp.width / 90f;
            parComp.transform.localScale = new Vector3(scale, scale, scale);
        }
    }

    public void SetEffectVisible(bool _visable) {
        if (parComp != null) {
            // Toggles the whole effect object directly, apart from the visibility passed to
            // ShowEffect.
            parComp.gameObject.SetActive(_visable);
        }
    }

    //设置数量
    public void SetItemNumState(string num, bool isShow) {
        if (null != num_label) {
            num_label.text = num;
            NGUITools.SetActive(num_label.gameObject, isShow);
        }
    }

    //设置icon显示状态
    public void SetIconState(string icon_name, bool isShow) {
        if (null != icon_sp) {
            // An empty icon name hides the icon even when isShow is true.
            if (string.IsNullOrEmpty(icon_name)) {
                NGUITools.SetActive(icon_sp.gameObject, false);
            } else {
                HKIconManager.SetImage(icon_sp, HKAtlasDefine.ITEM_ICON_N, icon_name);
                NGUITools.SetActive(icon_sp.gameObject, isShow);
            }
        }
    }

    //设置碎片状态
    public void SetChipState(bool isShow) {
        if (isShow) {
            // The chip marker is built on its first show only; later calls just toggle it, and
            // hiding never creates it.
            if (null == chip_sp) {
                chip_sp = NGUITools.AddSprite(gameObject, null, string.Empty);
                HKIconManager.SetImage(chip_sp, HKAtlasDefine.ITEM_ICON_N, "DC_UI_Com_NewMessage", true);
                // Centers the marker in the top-left corner of a square as wide as the quality
                // frame: frame 100 and a 20×20 marker give (-40, 40).
                chip_sp.transform.localPosition = new Vector3(quality_sp.width / -2f + chip_sp.width / 2f, quality_sp.width / 2f - chip_sp.height / 2f, 0);
            }
        }
        if (null != chip_sp) {
            NGUITools.SetActive(chip_sp.gameObject, isShow);
        }
    }

    //设置cd显示状态
    public void SetCDState(bool _isShow) {
        if (_isShow) {
            if (null == cd_sp) {
                // Built lazily like the chip marker, at a fixed depth and centered in the
                // bottom-right corner: frame 100 and a 20×20 marker give (40, -40).
                cd_sp = NGUITools.AddSprite(gameObject, null, string.Empty);
                cd_sp.depth = 22;
                HKIconManager.SetImage(cd_sp, HKAtlasDefine.COMMON_ICON_N, "DC_UI_Com_daojishi_02", true);
                cd_sp.transform.localPosition = new Vector3(quality_sp.width / 2f - cd_sp.width / 2f, quality_sp.width / -2f + cd_sp.height / 2f, 0);
                cd_sp.transform.parent = this.transform;
            }
        }
        if (null != cd_sp) {
            NGUITools.SetActive(cd_sp.gameObject, _isShow);
        }
    }

    //设置物品姓名
    public void SetNameState(string name_txt,bool isShow) {
        if (null != name_label) {
            name_label.text = name_txt;
            NGUITools.SetActive(name_label.gameObject, isShow);
        }
    }

    public void SetSimpleNameState(string name_txt, bool isShow) {
        if (null != simple_name_label) {
            // Switches to clamping only once, since after that overflowMethod already matches; the
            // width is 90% of the frame rounded up, e.g. frame 85 gives 77.
            if (simple_name_label.overflowMethod != UILabel.Overflow.ClampContent && quality_sp != null) {
                simple_name_label.overflowMethod = UILabel.Overflow.ClampContent;
                simple_name_label.width = Mathf.CeilToInt(quality_sp.width * 0.9f);
            }

            simple_name_label.text = name_txt;
            NGUITools.SetActive(simple_name_label.gameObject, isShow);
        }
    }

    //设置装备强化等级
    public void SetGrowUpLv(int growUpLv, bool isShow) {
        if (null != growup_lv_label) {
            growup_lv_label.text = growUpLv.ToString();
            NGUITools.SetActive(growup_lv_label.gameObject, isShow);
        }
    }

    //精炼等级
    public void SetJingLianLv(int growUpLv, bool isShow) {
        if (null != jinglian_lv_label) {
            // Shown with a plus sign, e.g. 3 becomes "+3".
            jinglian_lv_label.text = "+" + growUpLv;
            NGUITools.SetActive(jinglian_lv_label.gameObject, isShow);
        }
    }

    //神炼等级
    public void SetShenLianLv(string shenlian_name, bool isShow) {
        if (null != shenlian_lv_label) {
            // An empty name keeps the previous text and only changes visibility.
            if (!string.IsNullOrEmpty(shenlian_name)) {
                shenlian_lv_label.text = shenlian_name;
            }

            NGUITools.SetActive(shenlian_lv_label.gameObject, isShow);
        }
    }

    //晶石属性
    public void SetGemAttr(string gemAttr, bool isShow) {
        if (null != this.gem_attr_label) {
            this.gem_attr_label.text = gemAttr;
            NGUITools.SetActive(this.gem_attr_label.gameObject, isShow);
        }
    }

    //装备阶数
    public void SetJieLv(int jie_lv, bool isShow) {
        if (null != jie_lv_label) {
            // Values of 0 or less hide the label whatever isShow says; 3 shows "Grade 3".
            if (jie_lv > 0) {
                jie_lv_label.text = string.Format("Grade {0}", jie_lv);
                NGUITools.SetActive(jie_lv_label.gameObject, isShow);
            } else {
                NGUITools.SetActive(jie_lv_label.gameObject, false);
            }
        }
    }

    //是否比穿戴中的装备东西更好
    public void SetBetterState(bool isBetter) {
        if (null != better_sp) {
            NGUITools.SetActive(better_sp.gameObject, isBetter);
        }
    }

    //装备是否已穿戴
    public void SetEquipState(bool _isEquip) {
        NGUITools.SetActive(equip_go, _isEquip);
    }

    //道具被选中的状态
    public void SetSelected(bool _selected) {
        if (null != selected_sp) {
            NGUITools.SetActive(selected_sp.gameObject, _selected);
        }
    }

    //显示道具被标记的状态 比如法华被操作位置  挑战背包满了的被标记
    public void SetMarkState(bool _isShow) {
        if (null != mark_go) {
            NGUITools.SetActive(mark_go, _isShow);
        }
    }

    //道具变灰状态
    public void SetBlackAndWhiteState(bool is_black_and_white) {
        isBlackWhite = is_black_and_white;
        // The gray state tints the frame and icon black; turning it off sets them to white,
        // replacing any other tint on those sprites.
        Color color = is_black_and_white ? Color.black : Color.white;
        if (quality_sp) {
            quality_sp.color = color;
        }
        if (null != icon_sp) {
            icon_sp.color = color;
        }
    }

    public void ClearData() {
        itemData = null;
        itemModel = null;
        customData = null;
        // Hides every label and marker and drops the model, the copy and customData; the effect is
        // hidden through the empty path.
        SetJieLv(0, false);
        SetGrowUpLv(0, false);
        SetJingLianLv(0, false);
        SetShenLianLv(string.Empty, false);
        SetEquipState(false);
        SetBetterState(false);
        SetQuality(0, false);
        SetItemNumState(string.Empty, false);
        SetNameState(string.Empty, false);
        SetSimpleNameState(string.Empty, false);
        SetSelected(false);
        SetMarkState(false);
        itemData = null;

        SetGemAttr(string.Empty, false);

        customData = null;
        SetBlackAndWhiteState(false);

        SetItemEffect(string.Empty, false);
        SetCDState(false);

        // A slot with an equipment position keeps a visible placeholder icon for that position;
        // otherwise the icon is hidden.
        if (equip_pos != HKItemDefine.装备部位.无) {
            HKIconManager.SetImage(this.icon_sp, HKAtlasDefine.ITEM_ICON_N, HKIconDefine.GetEquipPositionIcon(equip_pos));
            NGUITools.SetActive(this.icon_sp.gameObject, true);
        } else {
            SetIconState(string.Empty, false);
        }
    }
}
