/*
 * Holds one row of the item suit property table: flat and percentage bonuses for properties, a
 * skill, element damage, damage against a monster type, gold and experience.
 */
using System;

[Serializable]
public class table_item_suit_property : HKDataModelInterface
{
	public int id;

	public string pro_desc;

	public string pro_desc_i18n;

	public int type;

	public int property_type;

	public int property_add_value;

	public int property_add_percent;

	public int skill_id;

	public float skill_cd_del;

	public int skill_add_hurt;

	public int ele_hurt_type;

	public int ele_hurt_value;

	public int ele_hurt_percent;

	public int monster_type;

	public int monster_hurt_percent;

	public int add_gold_percent;

	public int add_exp_percent;

	/// <summary>
	/// Always returns false, whatever field is named.
	/// </summary>
	public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
	{
		return false;
	}
}
