using System;

/// <summary>
/// One game parameter: the HKGameParam field it sets (name) and its value as text. The table's
/// name (game_param) and its two columns are a guess: no code names them.
/// </summary>
[Serializable]
public class table_game_param : HKDataModelInterface
{
    public string name;
    public string value;

    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
