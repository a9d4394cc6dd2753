/*
 * Loads ronglu_model rows keyed by id, parsing each row's stage_odds and gold_odds strings into
 * its ChengGongLv and GoldGongLv dictionaries before storing it. Queries then either list the rows
 * of a type that the player holds, recording the held count on each row, or read the highest key
 * from a row's gold odds.
 */
using System.Collections.Generic;
using System.Linq;


[DataManager("ronglu_model")]
public class RongLuModelManager : DataBaseManager<RongLuModelManager, table_ronglu_model>
{
    public Dictionary<int, table_ronglu_model> Datas = new Dictionary<int, table_ronglu_model>();

    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName);

        for (int i = 0; i < rawDatas.Count; i++)
        {
            var temp = rawDatas[i];
            if (!Datas.ContainsKey(temp.id))
            {
                // Parsing runs only for the first row per id, before the row enters Datas.
                ParamInfo(temp);
                ParamGold(temp);
                Datas.Add(temp.id, temp);
            }
        }
    }

    /// <summary>
    /// Stores the held count on every row of the type, including rows left out of the result
    /// because their count is zero. Rows with a count above zero are returned in dictionary order.
    /// </summary>
    public List<table_ronglu_model> GetDatasByType(int type)
    {
        var _list = Datas.Values.ToList();
        var res = new List<table_ronglu_model>();
        foreach (var model in _list)
        {
            if (model.ronglu_type == type)
            {
                var _num = CommonTools.GetHaveNum(model.item_model_id);
                model.HasNum = _num;
                if (_num > 0)
                {
                    res.Add(model);
                }
            }
        }

        return res;
    }

    /// <summary>
    ///  解析掉落概率 "2102001#70&2102002#30"
    /// </summary>
    public void ParamInfo(table_ronglu_model data)
    {
        if (data != null)
        {
            // Clearing first lets a row be reparsed without Add throwing on keys already present.
            data.ChengGongLv.Clear();
            var originStr = data.stage_odds;
            if (!string.IsNullOrEmpty(originStr))
            {
                var tempSplit = originStr.Split('&');
                if (tempSplit.Length > 0)
                {
                    for (int j = 0; j < tempSplit.Length; j++)
                    {
                        var tempkV = tempSplit[j].Split('#');
                        // Parts that are not exactly key#value are skipped. Convert.ToInt32 throws
                        // on non-numeric text, and Add throws on a repeated key.
                        if (tempkV.Length == 2)
                        {
                            var key = System.Convert.ToInt32(tempkV[0]);
                            var val = System.Convert.ToInt32(tempkV[1]);
                            data.ChengGongLv.Add(key, val);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    ///  解析掉落概率 "2102001#70&2102002#30"
    /// </summary>
    public void ParamGold(table_ronglu_model data)
    {
        if (data != null)
        {
            // Uses the same format and rules as ParamInfo, but reads gold_odds into GoldGongLv.
            data.GoldGongLv.Clear();
            var originStr = data.gold_odds;
            if (!string.IsNullOrEmpty(originStr))
            {
                var tempSplit = originStr.Split('&');
                if (tempSplit.Length > 0)
                {
                    for (int j = 0; j < tempSplit.Length; j++)
                    {
                        var tempkV = tempSplit[j].Split('#');
                        if (tempkV.Length == 2)
                        {
                            var key = System.Convert.ToInt32(tempkV[0]);
                            var val = System.Convert.ToInt32(tempkV[1]);
                            data.GoldGongLv.Add(key, val);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Reads GoldGongLv, not ChengGongLv, and returns its largest key, or 0 when it is empty; keys
    /// {5, 2, 9} give 9.
    /// </summary>
    public int GetMaxChengGongLv(table_ronglu_model data)
    {
        int levelMax = 0;

        if (data.GoldGongLv.Count > 0)
        {
            var keys = data.GoldGongLv.Keys.ToList();
            keys.Sort();
            levelMax = keys[keys.Count - 1];
        }

        return levelMax;
    }

}
