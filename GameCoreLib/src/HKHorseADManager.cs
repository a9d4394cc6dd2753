/*
 * Keys horse_ad rows by id once rawDatas is loaded, and serves them as a copied list, as the live
 * dictionary, or one at a time.
 */
using System.Collections.Generic;
using System.Linq;
using XLua;

[Hotfix]
[DataManager("horse_ad")]
public class HKHorseADManager : DataBaseManager<HKHorseADManager, table_horse_ad> {
    readonly Dictionary<int, table_horse_ad> datas = new Dictionary<int, table_horse_ad>();

    public override void LoadTableData(string _tableName, string _typeFullName) {
        base.LoadTableData(_tableName, _typeFullName);

        for (var i = 0; i < rawDatas.Count; i++) {
            var data = rawDatas[i];
            datas.Add(data.id, data);
        }
    }

    public List<table_horse_ad> GetHorseAll() {
        // The list form gives null when empty, while GetHorseADAll always returns the dictionary.
        if (datas.Count > 0) {
            return datas.Values.ToList();
        }
        return null;
    }

    /// <summary>
    /// Hands out the manager's own dictionary, so a caller's changes alter every later GetById
    /// lookup.
    /// </summary>
    public Dictionary<int, table_horse_ad> GetHorseADAll() {
        return datas;
    }

    public table_horse_ad GetById(int id) {
        if (datas.ContainsKey(id)) {
            return datas[id];
        }
        return null;
    }
}
