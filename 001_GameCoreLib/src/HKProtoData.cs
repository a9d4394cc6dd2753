using System;

/// <summary>
/// Row types of the game's definition data. SpellDefenitionData is the row of a skill's definition,
/// kept by HKSpellLocalDataManager; the code reads no column of it by name, so it holds the skill id
/// its rows are found by.
/// </summary>
public static class HKProtoData
{
    [Serializable]
    public class SpellDefenitionData : HKDataModelInterface
    {
        public int id;

        public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
        {
            return false;
        }
    }
}
