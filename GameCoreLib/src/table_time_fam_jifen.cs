/*
 * One time_fam_jifen row. Its manager keys rows by id, so ids must not repeat.
 */
using System;
using XLua;

[Serializable]
public class table_time_fam_jifen : HKDataModelInterface
{
    public int id;
    public int in_time;
    public int level;
    public int jifen;
    /// <summary>
    /// Always returns false.
    /// </summary>
    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        bool result = false;

        return result;
    }
}
