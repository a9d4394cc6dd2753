using System;

/// <summary>
/// One rune hole of a wing: the rune type it takes, whether it is open and which rune sits in it
/// (FuwenId -1: open and empty).
/// </summary>
[Serializable]
public class table_wing_inaly : HKDataModelInterface
{
    public int id;
    public int rune_type;

    /// <summary>
    /// The wing the slot belongs to and the wing level that opens it.
    /// </summary>
    public int wing_id;
    public int open_level;
    /// <summary>
    /// 镶嵌的符文物品id，-1表示没有镶嵌
    /// </summary>
    public int FuwenId = -1;
    /// <summary>
    /// 孔是否已开启
    /// </summary>
    public bool IsOpen;

    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
