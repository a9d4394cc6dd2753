/*
 * Binds one item record to a list cell, showing its icon, quality frame, an optional suit-prefixed
 * name, a stack count or an upgrade marker, and tracking selection. OnSetItemData passes the
 * list's object to init. init blanks the cell when there is no record or model; otherwise it fills
 * the shared parts, then branches to initEquipInfo for equipment or initStoneInfo for everything
 * else. Selection is stored on the record as well as the cell, so a cell bound to the same record
 * again picks it up.
 */
using UnityEngine;

public class HKItemViewL : BaseListItem
{
	public UIDragScrollView dsv;
	public UISprite icon;
	public UISprite equip_grade1; // 装备品质1
	public UISprite zhanliUpOrDown;
	public UISprite selected_bg; // 选中图片倒底
	public int id;
	public int m_modelId;// 物品modelID
	public UILabel num;
	public UILabel item_name;
	public bool itemIsNull;//是否空白
	/// <summary>
	/// 自定义在List中的位置（用于跳转功能识别使用）
	/// </summary>
	public int postion;

	public HKItemDataL data;
	// 在List的位置（用于数据更新时使用）
	public short _postion = -1;
	// 物品状态commenLable是否显示状态
	public static bool stateLabelActive = true;

	// 隐藏相关组件
	public void hideOrShowAll(bool hideOrShow)
	{
		icon.enabled = hideOrShow;
		equip_grade1.enabled = hideOrShow;
		// The upgrade marker is switched off whatever the argument; only initEquipInfo turns it
		// back on.
		zhanliUpOrDown.enabled = false;
		selected_bg.enabled = hideOrShow;
		if (num != null)
		{
			num.text = string.Empty;
		}
		if (item_name != null)
		{
			item_name.text = string.Empty;
		}
		postion = 0;
	}

    public override void OnSetItemData(int index, object obj)
    {
        base.OnSetItemData(index, obj);

        init(obj as HKItemDataL);
    }

    public void init(HKItemDataL _data)
    {
        data = _data;
        if (data == null || data.itemModel == null) // 数据为空，物品空白
        {
            itemIsNull = true;
            hideOrShowAll(!itemIsNull);
            // Clearing data keeps SetSelectState from writing into a record that has no model.
            data = null;
            return;
        }

        itemIsNull = false;
        hideOrShowAll(!itemIsNull);
        // This must follow hideOrShowAll, which has just switched the selection background on;
        // this call sets it to the record's real state.
        this.SetSelectState(data.isSelected);

        id = data.itemModelId;
        m_modelId = data.itemModelId;
        if (item_name != null)
        {
            string suitName = string.Empty;
            if (data.SuitModel != null)
            {
                // The suit name is wrapped in an NGUI colour tag and put in front of the item
                // name.
                suitName = "[c7e8ef]" + data.SuitModel.suit_name_i18n + "[-]";
            }
            item_name.text = suitName + data.itemModel.name_i18n;
        }

        // 设置物件icon
        HKIconManager.SetImage(icon,HKAtlasDefine.ITEM_ICON_N, data.itemModel.icon, false);

		if ( data.itemModel.IsEquip()== true)
		{
			initEquipInfo(data);
		}
		else
		{
			initStoneInfo(data);
		}

		postion = data.itemModelId;
	}

	private void initEquipInfo(HKItemDataL data)
	{
		string setname = string.Empty;
		if (data.SuitModel != null)
		{
			setname = data.SuitModel.suit_name_i18n;
		}

		string equip_grade1_image = HKItemDefine.GetQualityImage(data.grade);
        HKIconManager.SetImage(equip_grade1, HKAtlasDefine.ITEM_ICON_N, equip_grade1_image, false);
		if (num != null)
		{
			num.text = string.Empty;
			
		}

		// 玩家当前猎人职业可以使用此类装备 且  战力低于身上当前已装备的装备  则显示此标示
		if (data.inBag && data.itemModel.occupation_limit == HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.occupation)
		{
			HKItemDataL item_data = HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().GetBodyItemByPosition(data.itemModel.e_pos);

			// The marker shows when the hero's slot for this position is empty or holds an item
			// with lower capacity.
			if (item_data == null || item_data.capacity < data.capacity)
			{
				zhanliUpOrDown.enabled = true;
			}
		}

	}

	private void initStoneInfo(HKItemDataL data)
	{

		// 副本宝箱界面
		if (data.itemModel.kind == 4)
		{
			string equip_grade1_image = HKItemDefine.GetQualityImage(data.grade);
			HKIconManager.SetImage(equip_grade1, HKAtlasDefine.COMMON_ICON_N, equip_grade1_image, false);
		}
		else // 其他界面用到了此组件
		{
			string equip_grade1_image = HKItemDefine.GetQualityImage(data.grade);
			HKIconManager.SetImage(equip_grade1, HKAtlasDefine.COMMON_ICON_N, equip_grade1_image, false);
		}

		if (num != null)
		{
			// A count of 1 or less shows nothing; a count of 5 shows "5".
			if (data.num > 1)
			{
				num.text = data.num.ToString();
			}
			else
			{
				num.text = string.Empty;
			}
		}
	}



	private void OnClick()
	{
		// Notifies the list's click handler, when one is set, with this cell.
		if (onItemClick != null) 
		{
			onItemClick(this);
		}
	}

	public void SetSelectState(bool _isSelect)
	{
		if (data != null)
		{
			// Written back to the record so init restores it when the cell is bound again.
			data.isSelected = _isSelect;
		}
		if (selected_bg.enabled != _isSelect)
		{
			selected_bg.enabled = _isSelect;
		}
	}
}
