/*
 * Holds a table_super_exchange_hefu row and an integer type, both set once at construction.
 */
using XLua;
[Hotfix]
public class HKUIHefuSuperExchangeModel
{
	public table_super_exchange_hefu data;

	public int type;

	public HKUIHefuSuperExchangeModel(table_super_exchange_hefu _data, int _type)
	{
		data = _data;
		type = _type;
	}
}
