using System;
using System.Globalization;
using System.Reflection;

/// <summary>
/// The game parameter table: each row sets the HKGameParam field of its name to its value, when
/// the tables load (HKAppStateLocalDataInit). A name HKGameParam has no field for is skipped; a
/// bool is set by "1" or "true".
/// </summary>
[DataManager("game_param")]
public class HKGameParamManager : DataBaseManager<HKGameParamManager, table_game_param>
{
    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName);
        for (int i = 0; i < rawDatas.Count; i++)
        {
            table_game_param row = rawDatas[i];
            FieldInfo field = string.IsNullOrEmpty(row.name) ? null : typeof(HKGameParam).GetField(row.name, BindingFlags.Public | BindingFlags.Static);
            if (null == field || null == row.value)
            {
                continue;
            }
            if (field.FieldType == typeof(bool))
            {
                field.SetValue(null, row.value == "1" || string.Equals(row.value, "true", StringComparison.OrdinalIgnoreCase));
            }
            else
            {
                field.SetValue(null, Convert.ChangeType(row.value, field.FieldType, CultureInfo.InvariantCulture));
            }
        }
    }
}
