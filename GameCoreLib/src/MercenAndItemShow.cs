/*
 * Models and shows one reward card that is either a mercen or an item. HKMercenAndItemModel
 * carries the data, uses type to select which fields matter, and caches the item table row behind
 * ItemModelData. HKMercenAndItemShow.SetData resets both effects and shows a placeholder for null.
 * Otherwise it toggles the grade sprite or the count label by type, then fills the icon, quality
 * frame, coloured name and element sprite from the mercen model or the item table. Clicks reach
 * OnItemClick, and the start and loop effects are played separately through HKUIManager.
 */
using System;
using UnityEngine;
using GameCoreLib;


public class HKMercenAndItemModel
{
    /// <summary>
    /// Selects whether mercenBaseData or itemId and itemNum describe this entry.
    /// </summary>
    public enum recruityType
    {
        mercen,
        item
    }
    public recruityType type;
    public HKMercenBaseData mercenBaseData;
    public table_mercen_lottery _mercenData;
    public int itemId=0;
    public int itemNum=0;
    public table_mercen_model _mercenModel;

    private table_item_model itemModelData;
    public table_item_model ItemModelData
    {
        get
        {
            // The cached row is reused only while its id still equals itemId. Changing itemId
            // makes the next read look the row up again.
            if (itemModelData == null || itemModelData.id != itemId)
                itemModelData = DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().GetItemDataById(itemId);
            return itemModelData;
        }
        set
        {
            itemModelData = value;
        }
    }
    public bool TheMercenIsHas()
    {
        // Reads the field, not the property, so it returns false until ItemModelData has been read
        // or set.
        if (itemModelData != null)
        {
            if (itemModelData.kind == (int)Item_TypeDefine.kind_param_probability_change_modelid)
            {
                table_mercen_model model = null;
                // kind_param must split on '#' into exactly two integers, which select the model.
                // Any other count returns false, and int.Parse throws on non-numeric parts. The
                // model found is kept in _mercenModel.
                string[] strs = itemModelData.kind_param.Split('#');
                if (strs.Length == 2)
                {
                    model = DataBaseManager<HKMercenModelManager, table_mercen_model>.GetInstance().GetMercenSpellModel(int.Parse(strs[0]), int.Parse(strs[1]));
                    _mercenModel = model;
                }
                else
                    return false;
                bool b = HKSingletonMonoBehaviour<HKMercenRecruitManager>.GetInstance().GetMercenBaseDataById(model.id);
                return !b || true;//只需判断魂灵能否转换,魂灵替换只针对某一个魂灵,无论是否已拥有魂灵,可以兑换魂灵,魂灵转换本身就是必然的过程
            }
            else
                return false;
        }
        else
            return false;
    }

    public int addExp
    {
        get
        {
            // A mercen's value adds its accumulated expAll to its model's exp. An item's value is
            // the num field of its table row, and any other type gives 0.
            if (type == recruityType.mercen)
                return mercenBaseData.expAll + mercenBaseData.model.exp;
            if (type == recruityType.item)
                return ItemModelData.num;
            return 0;
        }
    }

    public int orderId
    {
        get
        {
            // A mercen orders by its id, and an item by the same num field that addExp returns.
            if (type == recruityType.mercen)
                return mercenBaseData.id;
            if (type == recruityType.item)
                return ItemModelData.num;
            return 0;
        }
    }
}


public class HKMercenAndItemShow : MonoBehaviour
{
    public delegate void OnItemClickDelegate(HKMercenAndItemShow _item);
    public GameObject showDataGO;
    public UISprite spriteIcon;
    public UISprite m_leftQuality = null;
    public UILabel nameLabel = null;
    public UILabel labelNum = null;
    public UISprite m_SpriteGrade = null;
    public UISprite m_SpriteElement = null;

    public GameObject defaultGO;
    public ParticleSystem startEffect;
    public ParticleSystem loopEffect;

    [HideInInspector]
    public HKMercenAndItemModel currData = null;

    public OnItemClickDelegate OnItemClick = null;

    public void SetData(HKMercenAndItemModel _data)
    {
        // Both effects are stopped first, so a reused card never keeps the previous entry's
        // animation.
        ShowStarEffect(false);
        ShowLoopEffect(false);
        // A null entry clears currData through ShowDefault and shows the placeholder.
        if (_data == null)
        {
            ShowDefault(true);
            return;
        }
        ShowDefault(false);
        currData = _data;
        // Shows the grade sprite for a mercen or the count label for an item, before either setter
        // runs.
        IsShow(currData.type);
        if (currData.type == HKMercenAndItemModel.recruityType.mercen)
            SetMercen(currData);
        else if (currData.type == HKMercenAndItemModel.recruityType.item)
            SetItem(currData);
    }

    private void SetMercen(HKMercenAndItemModel item)
    {
        HKMercenBaseData _data = item.mercenBaseData;
        table_mercen_model model = _data.model;
        HKIconManager.SetImage(spriteIcon, HKAtlasDefine.MERCEN_ICON_N, model.icon, false);
        HKIconManager.SetImage(m_leftQuality, HKAtlasDefine.MERCEN_ICON_N, HKItemDefine.GetQualityImage(_data.model.grade), false);
        if (null != nameLabel)
        {
            // NGUI colour markup: the quality hex wraps the localised name, and [-] ends the
            // colour.
            nameLabel.text = string.Format("[{0}]{1}[-]", HKItemDefine.GetQualityColorHex(model.grade), model.m_name_i18n);
        }
        if (null != m_SpriteGrade)
        {
            m_SpriteGrade.spriteName = HKItemDefine.GetMercenGradeIcon((byte)model.grade);
        }

        if (null != m_SpriteElement)
        {
            string icon = HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().GetIconNameByElement(model.element);
            HKIconManager.SetImage(m_SpriteElement, HKAtlasDefine.ITEM_ICON_N, icon, false);
        }
    }

    private void SetItem(HKMercenAndItemModel item)
    {
        // Looks the row up directly from itemId rather than through ItemModelData. A missing row
        // returns early and leaves the earlier visuals in place.
        table_item_model itemModel =DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().GetItemDataById(item.itemId);
        if (itemModel == null)
            return;

        this.gameObject.SetActive(true);
        if (null != nameLabel)
        {
            nameLabel.text = string.Format("[{0}]{1}[-]", HKItemDefine.GetQualityColorHex(itemModel.grade), itemModel.name_i18n);
        }
        if (null != labelNum)
        {
            // A count of one is left blank, and any other count is printed.
            labelNum.text = item.itemNum == 1 ? string.Empty : item.itemNum.ToString();
        }

        string grade = HKItemDefine.GetQualityImage(itemModel.grade);
        // Mercen material items take their icon and frame from the mercen atlas; all other items
        // use the item atlas.
        if (itemModel.kind == (int)Item_TypeDefine.kind_mercen_material)//魂灵将碎片
        {
            HKIconManager.SetImage(spriteIcon, HKAtlasDefine.MERCEN_ICON_N, itemModel.icon, false);
            HKIconManager.SetImage(m_leftQuality, HKAtlasDefine.MERCEN_ICON_N, grade, false);
        }
        else
        {
            HKIconManager.SetImage(spriteIcon, HKAtlasDefine.ITEM_ICON_N, itemModel.icon, false);
            HKIconManager.SetImage(m_leftQuality, HKAtlasDefine.ITEM_ICON_N, grade, false);
        }

        //魂灵还是道具 魂石
        if (null != m_SpriteElement)
        {
            HKIconManager.SetImage(m_SpriteElement, HKAtlasDefine.ITEM_ICON_N, "UI_Baby_Card_front_Icon", false);
        }
    }

    private void IsShow(HKMercenAndItemModel.recruityType _type)
    {
        bool b = (HKMercenAndItemModel.recruityType.mercen == _type);
        if (null != m_SpriteGrade)
        {
            m_SpriteGrade.gameObject.SetActive(b);
        }
        if (null != labelNum)
        {
            labelNum.gameObject.SetActive(!b);
        }
    }

    public void ShowDefault(bool b = true)
    {
        // Only showing the placeholder clears currData; hiding it keeps whatever was set.
        if (b)
            currData = null;
        showDataGO.SetActive(!b);
        defaultGO.SetActive(b);
    }

    /// <summary>
    /// NGUI calls this on a click on this object. It forwards the card to OnItemClick if a handler
    /// is set.
    /// </summary>
    private void OnClick()
    {
        if (OnItemClick != null)
        {
            OnItemClick(this);
        }
    }

    public void ShowStarEffect(bool b)
    {
        if (null == startEffect) return;
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(startEffect, b, false);
    }

    public void ShowLoopEffect(bool b)
    {
        if (null == loopEffect) return;
        // The tween restarts from the beginning on every call, whether the effect is being turned
        // on or off.
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(loopEffect, b, false);
        // 卡牌流光浮动
        TweenPosition tweenPos = loopEffect.GetComponent<TweenPosition>();
        tweenPos.ResetToBeginning();
        tweenPos.PlayForward();
    }
}
