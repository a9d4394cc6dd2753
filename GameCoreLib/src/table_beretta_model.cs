/*
 * Holds a beretta_model row plus values filled in at run time: an unlock flag, the parsed
 * PropertyDict and LeijiExp. HKBerettaModelManager fills the last two while loading.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class table_beretta_model
{
	public System.Int32 id;
	public System.String name;
	public System.String name_i18n;
	public System.Int32 step;
	public System.Int32 level;
	public System.Int32 exp;
	public System.Int32 item_id;
	public System.Int32 item_num;
	public System.String propertys;
	public System.String icon;
	public System.String avatar;

	private bool isUnlock;
	private Dictionary<int, int> propertyDict = new Dictionary<int, int>();
	private int leijiExp = 0;

	/// <summary>
	/// 是否解锁
	/// </summary>
	public bool IsUnLock
	{
		get
		{
            // Rows of step 1 always report unlocked whatever the stored flag, so setting false on
            // them has no visible effect.
            if (this.step == 1)
            {
                return true;
            }
            return this.isUnlock;
		}
		set { this.isUnlock = value; }
	}

	/// <summary>
	/// 属性值
	/// </summary>
	public Dictionary<int, int> PropertyDict
	{
		get { return this.propertyDict; }
		set { this.propertyDict = value; }
	}

    /// <summary>
    /// Total exp of the earlier rows of the same step in table order; the first row of a step has
    /// 0.
    /// </summary>
    public int LeijiExp
    {
        get {return this.leijiExp;}
        set { this.leijiExp = value;}
    }
}
