using System;

/// <summary>
/// One monster model: the sprite data a monster is made from (HKSpriteManager.AddMonsterEnterMap);
/// its columns are HKSpriteData's as well as its own.
/// </summary>
[Serializable]
[DataExtendParent]
public class table_monster_model : HKSpriteData, HKDataModelInterface
{
    public int element_recommend;

    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
