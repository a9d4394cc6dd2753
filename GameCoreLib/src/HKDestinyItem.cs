using UnityEngine;
using GameCoreLib;

/// <summary>
/// One item card of the altar and recruit windows: an icon, quality frame, name and count, for an
/// altar lottery row (currModel) or for a drawn or listed item or mercenary (currData). Clicking
/// it raises OnItemClick.
/// </summary>
public class HKDestinyItem : MonoBehaviour
{
    public delegate void OnItemClickDelegate(HKDestinyItem _item);

    public UISprite spriteIcon;
    public UISprite spriteQuality;
    public UILabel nameLabel;
    public UILabel numLabel;

    /// <summary>
    /// Description shown under the card by ShowDes (e.g. after a mercenary turned into its chips).
    /// </summary>
    public GameObject desGo;
    public UILabel desLabel;

    public OnItemClickDelegate OnItemClick = null;

    /// <summary>
    /// The altar the card belongs to, for lottery rows.
    /// </summary>
    public HKCustomDefine.祭坛类型 jitanType;

    /// <summary>
    /// The altar lottery row shown, when the card shows one.
    /// </summary>
    public EquipLotteryModel currModel;

    /// <summary>
    /// The item or mercenary shown. Lottery rows fill it too, so currData.itemId is always the
    /// item on the card.
    /// </summary>
    public HKMercenAndItemModel currData;

    /// <summary>
    /// Which list shows the card, as its caller passes it (0 box list, 2 recruit strip; 1 when not
    /// given).
    /// </summary>
    public int showType = 1;

    void Awake()
    {
        UIEventListener.Get(gameObject).onClick = delegate (GameObject _go)
        {
            if (OnItemClick != null)
            {
                OnItemClick(this);
            }
        };
    }

    /// <summary>
    /// Shows an altar lottery row.
    /// </summary>
    public void SetData(HKCustomDefine.祭坛类型 _jitanType, EquipLotteryModel _model, int _showType = 1)
    {
        jitanType = _jitanType;
        currModel = _model;
        showType = _showType;
        if (_model == null)
        {
            currData = null;
            ShowItem(0, 0);
            return;
        }
        currData = new HKMercenAndItemModel();
        currData.type = HKMercenAndItemModel.recruityType.item;
        currData.itemId = _model.itemId;
        currData.itemNum = _model.itemNum;
        currData._mercenData = _model._mercenData;
        currData._mercenModel = _model._mercenModel;
        ShowItem(_model.itemId, _model.itemNum);
    }

    /// <summary>
    /// Shows a drawn reward. currData._mercenData is the reward's mercenary lottery row (its
    /// is_show decides whether the recruit view showcases it); a reward with no such row gets a
    /// row holding just the item and count (is_show 0: no showcase).
    /// </summary>
    public void SetData(RewardItem _reward)
    {
        currModel = null;
        if (_reward == null)
        {
            currData = null;
            ShowItem(0, 0);
            return;
        }
        jitanType = _reward._jitanType;
        SetData(_reward.itemId, _reward.num);
        table_mercen_lottery lotteryRow = DataBaseManager<HKMercenLotteryManager, table_mercen_lottery>.GetInstance().GetDataByItemId(_reward.itemId);
        if (lotteryRow != null)
        {
            currData._mercenData = lotteryRow;
        }
    }

    /// <summary>
    /// Shows _num of item _itemId.
    /// </summary>
    public void SetData(int _itemId, int _num)
    {
        currData = new HKMercenAndItemModel();
        currData.type = HKMercenAndItemModel.recruityType.item;
        currData.itemId = _itemId;
        currData.itemNum = _num;
        currData._mercenData = new table_mercen_lottery();
        currData._mercenData.item_model_id = _itemId;
        currData._mercenData.item_model_num = _num;
        ShowItem(_itemId, _num);
    }

    /// <summary>
    /// Shows a recruit-list entry: a mercenary or an item.
    /// </summary>
    public void SetMercenData(HKMercenAndItemModel _data, int _showType = 1)
    {
        currModel = null;
        currData = _data;
        showType = _showType;
        if (_data == null)
        {
            ShowItem(0, 0);
            return;
        }
        if (_data.type == HKMercenAndItemModel.recruityType.mercen && _data.mercenBaseData != null && _data.mercenBaseData.model != null)
        {
            table_mercen_model model = _data.mercenBaseData.model;
            if (spriteIcon != null)
            {
                HKIconManager.SetImage(spriteIcon, HKAtlasDefine.MERCEN_ICON_N, model.icon, false);
            }
            if (spriteQuality != null)
            {
                HKIconManager.SetImage(spriteQuality, HKAtlasDefine.MERCEN_ICON_N, HKItemDefine.GetQualityImage(model.grade), false);
            }
            if (nameLabel != null)
            {
                nameLabel.text = string.Format("[{0}]{1}[-]", HKItemDefine.GetQualityColorHex(model.grade), model.m_name_i18n);
            }
            if (numLabel != null)
            {
                numLabel.text = string.Empty;
            }
            return;
        }
        ShowItem(_data.itemId, _data.itemNum);
    }

    /// <summary>
    /// Shows the description of the item now on the card.
    /// </summary>
    public void ShowDes()
    {
        if (desGo != null)
        {
            desGo.SetActive(true);
        }
        if (desLabel != null)
        {
            table_item_model model = currData != null ? currData.ItemModelData : null;
            desLabel.text = model != null ? model.des_i18n : string.Empty;
        }
    }

    void ShowItem(int _itemId, int _num)
    {
        if (desGo != null)
        {
            desGo.SetActive(false);
        }
        table_item_model model = _itemId != 0 ? DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().GetItemDataById(_itemId) : null;
        if (model == null)
        {
            if (nameLabel != null)
            {
                nameLabel.text = string.Empty;
            }
            if (numLabel != null)
            {
                numLabel.text = string.Empty;
            }
            return;
        }
        string[] atlas = model.kind == (int)Item_TypeDefine.kind_mercen_material ? HKAtlasDefine.MERCEN_ICON_N : HKAtlasDefine.ITEM_ICON_N;
        if (spriteIcon != null)
        {
            HKIconManager.SetImage(spriteIcon, atlas, model.icon, false);
        }
        if (spriteQuality != null)
        {
            HKIconManager.SetImage(spriteQuality, atlas, HKItemDefine.GetQualityImage(model.grade), false);
        }
        if (nameLabel != null)
        {
            nameLabel.text = string.Format("[{0}]{1}[-]", HKItemDefine.GetQualityColorHex(model.grade), model.name_i18n);
        }
        if (numLabel != null)
        {
            // A count of 1 is left blank, as on the other item cards.
            numLabel.text = _num <= 1 ? string.Empty : _num.ToString();
        }
    }
}
