/*
 * Keeps the client_load_img rows in table order and chooses the loading image for a day count by
 * finding the first row whose inclusive day range covers that day.
 */
using System.Collections.Generic;
using RadicalFramework;
using System;

[DataManager("client_load_img")]
public class RenlaZaLoadImgDataManager : DataBaseManager<RenlaZaLoadImgDataManager, table_client_load_img> {

    private readonly List<table_client_load_img> datas = new List<table_client_load_img>();

    public override void LoadTableData(string _tableName, string _typeFullName) {
        base.LoadTableData(_tableName, _typeFullName);
        for (int i = 0; i < rawDatas.Count; i++) {
            table_client_load_img item = rawDatas[i];
            // Every row is kept, including rows with repeated ids.
            datas.Add(item);
        }
    }

    public string GetImgByDay(int _day) {
        for (int i = 0; i < datas.Count; i++) {
            table_client_load_img item = datas[i];
            // When ranges overlap, the first match wins. For example, day 3 with a row spanning
            // days 1 to 5 returns that row's image, and a day that no row covers returns null.
            if (item.day_start <= _day && _day <= item.day_end) {
                return item.loading_img;
            }
        }
        return null;
    }
}

/// <summary>
/// Loading图片表
/// </summary>
[Serializable]
public class table_client_load_img : HKDataModelInterface {

    /// <summary>
    /// ID
    /// </summary>
        public int id;
    /// <summary>
    /// 起始天数
    /// </summary>
        public int day_start;
    /// <summary>
    /// 结束天数
    /// </summary>
        public int day_end;
    /// <summary>
    /// Loading界面图片
    /// </summary>
        public string loading_img;

    public bool CompatibleLocalFiled(string _filedName, object _fieldValue) {
        return false;
    }

}
