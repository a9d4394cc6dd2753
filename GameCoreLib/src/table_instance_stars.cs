/*
 * Holds one instance_stars row: an id and three int values that HKInstanceStartDataManager indexes
 * by id and returns raw or as mm:ss text.
 */
using System;

[Serializable]
public class table_instance_stars : HKDataModelInterface
{
    public int id;
    public int time_1;
    public int time_2;
    public int time_3;

    /// <summary>
    /// 兼容旧协议，本地读数据的不赋值
    /// </summary>
    /// <param name="_filedName"></param>
    /// <param name="_fieldValue"></param>
    /// <returns></returns>
    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
