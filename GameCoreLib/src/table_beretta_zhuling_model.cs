/*
 * Holds a beretta_zhuling_model row plus a PropertyDict that HKBerettaZhulingModelManager fills
 * from propertys while loading.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class table_beretta_zhuling_model
{
	public System.Int32 id;
	public System.Int32 level;
	public System.Int32 exp;
    public System.Int32 step;
	public System.String name;
	public System.String name_i18n;
	public System.String propertys;
	public System.String icon;

    private int currExp;

    public int CurrExp
    {
        get { return currExp; }
        set { this.currExp = value; }
    }

    /// <summary>
    /// 属性值
    /// </summary>
    private Dictionary<int, int> propertyDict = new Dictionary<int, int>();

    /// <summary>
    /// Starts empty and holds propertyId to value pairs after loading.
    /// </summary>
    public Dictionary<int, int> PropertyDict
    {
        get { return this.propertyDict; }
        set { this.propertyDict = value; }
    }
}
