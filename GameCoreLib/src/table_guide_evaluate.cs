/*
 * Row model for an evaluation band: an inclusive score range min..max within a type, with its
 * evaluate text.
 */
using System;
using CatLib;

[Serializable]
public class table_guide_evaluate : HKDataModelInterface
{
    public int id;
    public int type;
    public int min;
    public int max;
    public string evaluate;
    public string evaluate_i18n;

    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
