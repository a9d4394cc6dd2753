/*
 * Builds three lookups over translation_field rows: by id, by the translation_item text and by the
 * translation_item_i18n text. The two GetTranslationFielByType overloads take a language type and
 * the text to look up, pick the translation_item or translation_item_i18n dictionary, and return a
 * column of the row found, or null when nothing matches. LoadAllFieldData has an empty body.
 */
using System.Collections.Generic;



[DataManager("translation_field", null)]
public class HKTranslationFieldDataManager : DataBaseManager<HKTranslationFieldDataManager, table_translation_field>
{
    /// <summary>
    /// 通过ID查找的数据字典
    /// </summary>
    public Dictionary<int, table_translation_field> translationFieldDatas = new Dictionary<int, table_translation_field>();

    /// <summary>
    /// 通过中文查找
    /// </summary>
    public Dictionary<string, table_translation_field> translationFieldDatasCn = new Dictionary<string, table_translation_field>();

    /// <summary>
    /// 通过汉英查找
    /// </summary>
    public Dictionary<string, table_translation_field> translationFieldDatasYn = new Dictionary<string, table_translation_field>();

    /// <summary>
    /// 读取表格数据
    /// </summary>
    /// <param name="_tableName"></param>
    /// <param name="_typeFullName"></param>
    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName);
        for (int i = 0; i < rawDatas.Count; i++ )
        {
            table_translation_field rawData = rawDatas[i];
            if (!translationFieldDatas.ContainsKey(rawData.id))
            {
                translationFieldDatas.Add(rawData.id, rawData);
            }
            // Each text index keeps the first row carrying that text, so two rows sharing a
            // translation_item but differing in translation_item_i18n resolve through this
            // dictionary to the earlier row.
            if (!translationFieldDatasCn.ContainsKey(rawData.translation_item))
            {
                translationFieldDatasCn.Add(rawData.translation_item, rawData);
            }
            if (!translationFieldDatasYn.ContainsKey(rawData.translation_item_i18n))
            {
                translationFieldDatasYn.Add(rawData.translation_item_i18n, rawData);
            }
        }
    }

    /// <summary>
    /// 通过类型获得相对应的转换值
    /// </summary>
    /// <param name="_type"></param>
    /// <param name="_contents"></param>
    public string GetTranslationFielByType(HKApplicationDefine.LeaguageType _type, string _contents, bool _translate)
    {
        table_translation_field tempValue = null;
        // Only League_Cn searches by translation_item; every other language type, not only
        // League_En, searches by translation_item_i18n.
        if (_type == HKApplicationDefine.LeaguageType.League_Cn)
        {
            if (translationFieldDatasCn.TryGetValue(_contents, out tempValue))
            {
                // _translate true returns the opposite column of the matched row; false returns
                // the matched text itself, e.g. League_Cn with _translate false just echoes
                // _contents back.
                return _translate ? tempValue.translation_item_i18n : tempValue.translation_item;
            }
        }
        else
        {
            if (translationFieldDatasYn.TryGetValue(_contents, out tempValue))
            {
                return _translate ? tempValue.translation_item : tempValue.translation_item_i18n;
            }
        }

        return null;
    }

    /// <summary>
    /// 通过类型转化相对应的值
    /// </summary>
    /// <param name="_oldType"></param>
    /// <param name="_newType"></param>
    /// <param name="_contents"></param>
    public string GetTranslationFielByType(HKApplicationDefine.LeaguageType _oldType, HKApplicationDefine.LeaguageType _newType, string _contents)
    {
        table_translation_field tempValue = null;
        // Only the Cn-to-En and En-to-Cn pairs are handled; same-language or other pairs return
        // null even when the text exists.
        if (_oldType == HKApplicationDefine.LeaguageType.League_Cn && _newType == HKApplicationDefine.LeaguageType.League_En)
        {
            if (translationFieldDatasCn.TryGetValue(_contents, out tempValue))
            {
                return tempValue.translation_item_i18n;
            }
        }
        if (_oldType == HKApplicationDefine.LeaguageType.League_En && _newType == HKApplicationDefine.LeaguageType.League_Cn)
        {
            if (translationFieldDatasYn.TryGetValue(_contents, out tempValue))
            {
                return tempValue.translation_item;
            }
        }

        return null;
    }

    public void LoadAllFieldData(string _str)
    {
        
    }
}
