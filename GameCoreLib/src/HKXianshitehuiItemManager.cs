/*
 * Indexes xianshitehui_item rows by id. It serves them filtered by type and by the hero's
 * occupation, either as raw rows or wrapped in HKXianshitehuiItemModel with a bought flag. Both
 * filtering methods start from GetXianshitehuiItemAll and turn its null result into an empty list.
 */
using System;
using System.Collections.Generic;
using System.Linq;

[DataManager("xianshitehui_item", (string) null)]
public class HKXianshitehuiItemManager : DataBaseManager<HKXianshitehuiItemManager, table_xianshitehui_item>
{
    private readonly Dictionary<int, table_xianshitehui_item> datas = new Dictionary<int, table_xianshitehui_item>();

    /// <summary>
    /// Builds a new list of all rows on each call, or returns null rather than an empty list when
    /// nothing is loaded.
    /// </summary>
    public List<table_xianshitehui_item> GetXianshitehuiItemAll()
    {
        if (this.datas.Count > 0)
        {
            return this.datas.Values.ToList<table_xianshitehui_item>();
        }
        return null;
    }

    /// <summary>
    /// buyOver is true when the row id appears in _list. Occupation -1 matches every hero. For
    /// example, with hero occupation 3, rows with occupation -1 or 3 are kept and a row with 2 is
    /// dropped.
    /// </summary>
    public List<HKXianshitehuiItemModel> GetXianshitehuiItemByTypeId(int _typeId, List<int> _list)
    {
        List<HKXianshitehuiItemModel> list = new List<HKXianshitehuiItemModel>();
        List<table_xianshitehui_item> xianshitehuiItemAll = this.GetXianshitehuiItemAll();
        if (xianshitehuiItemAll == null)
        {
            return list;
        }
        int occupation = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.occupation;
        int num2 = 0;
        int count = xianshitehuiItemAll.Count;
        while (num2 < count)
        {
            table_xianshitehui_item item = xianshitehuiItemAll[num2];
            if (item.type == _typeId)
            {
                if ((item.occupation == occupation) || (item.occupation == -1))
                {
                    HKXianshitehuiItemModel item2 = new HKXianshitehuiItemModel {
                        id = item.id,
                        Model = item,
                        buyOver = _list.Contains(item.id)
                    };
                    list.Add(item2);
                }
                // The index advances in both branches, so each row is visited exactly once.
                num2++;
                continue;
            }
            num2++;
        }
        return list;
    }

    /// <summary>
    /// Applies the same type and occupation filter as GetXianshitehuiItemByTypeId but returns the
    /// rows themselves.
    /// </summary>
    public List<table_xianshitehui_item> GetXianshitehuiItemDataByTypeId(int _typeId)
    {
        List<table_xianshitehui_item> list = new List<table_xianshitehui_item>();
        List<table_xianshitehui_item> xianshitehuiItemAll = this.GetXianshitehuiItemAll();
        if (xianshitehuiItemAll == null)
        {
            return list;
        }
        int occupation = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.occupation;
        int num2 = 0;
        int count = xianshitehuiItemAll.Count;
        while (num2 < count)
        {
            table_xianshitehui_item item = xianshitehuiItemAll[num2];
            if (item.type == _typeId)
            {
                if ((item.occupation == occupation) || (item.occupation == -1))
                {
                    list.Add(item);
                }
                num2++;
                continue;
            }
            num2++;
        }
        return list;
    }

    /// <summary>
    /// Returns null for an unknown id.
    /// </summary>
    public table_xianshitehui_item GetXianshitehuiItemTableById(int id)
    {
        if (this.datas.ContainsKey(id))
        {
            return this.datas[id];
        }
        return null;
    }

    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName);
        for (int i = 0; i < this.rawDatas.Count; i++)
        {
            table_xianshitehui_item item = this.rawDatas[i];
            // Dictionary.Add throws on a repeated id.
            this.datas.Add(item.id, item);
        }
    }
}
