/*
 * Holds one row of the xianshitehui_type table as public fields. CompatibleLocalFiled returns
 * false for every field name and value.
 */
using System;

[Serializable]
public class table_xianshitehui_type : HKDataModelInterface
{
	public int id;
	public string name;
	public string name_i18n;
	public int type;
	public int param;
	public int life_time;
	public int xsth_type;
	public string bag_res;
	public int bag_discount;

	public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
	{
		return false;
	}
}
