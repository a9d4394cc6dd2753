/*
 * Serializable boss reward row keyed by type; CompatibleLocalFiled always returns false.
 */
using System;

[Serializable]
public class table_bjzc_boss_reward:HKDataModelInterface
{
	public System.Int32 type;
	public System.String rewards;
    public System.String des_i18n;

	public bool CompatibleLocalFiled (string _filedName, object _fieldValue)
	{
		return false;
	}
}
