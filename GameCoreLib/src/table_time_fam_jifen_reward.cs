/*
 * One time_fam_jifen_reward row. Its manager looks rows up by a unique id.
 */
using System;
using XLua;

[Serializable]
public class table_time_fam_jifen_reward : HKDataModelInterface
{
    public int id;
    public int soft_id;
    public int jifen;
    public string add_goods;
    public string reward_des;
    public string reward_des_i18n;
    /// <summary>
    /// Returns false whatever is passed in.
    /// </summary>
    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        bool result = false;

        return result;
    }
}
