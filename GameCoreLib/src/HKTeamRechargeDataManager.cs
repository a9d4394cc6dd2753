/*
 * Indexes team_recharge rows two ways at load: by id in dataIds, and by day and round in datas,
 * whose key is the string "day_round" (day 3, round 2 gives "3_2"). The day and round queries read
 * only that grouping and narrow it by the num column.
 */
using System.Collections.Generic;
using UnityEngine;


/// <summary>
/// 团队充值人数_充值奖励
/// </summary>
[DataManager("team_recharge")]
public class HKTeamRechargeDataManager : DataBaseManager<HKTeamRechargeDataManager, table_team_recharge>
{

    private readonly Dictionary<string, List<table_team_recharge>> datas = new Dictionary<string, List<table_team_recharge>>();
    private readonly Dictionary<int, table_team_recharge> dataIds = new Dictionary<int, table_team_recharge>();

    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName);

        string _key = string.Empty;
        for (int i = 0; i < rawDatas.Count; i++)
        {
            table_team_recharge value = rawDatas[i];
            // The first row with an id is kept in dataIds, but every row, duplicates included, is
            // appended to its day_round group in load order.
            if (!this.dataIds.ContainsKey(value.id))
            {
                this.dataIds.Add(value.id, value);
            }

            _key = string.Format("{0}_{1}", value.day, value.round);
            if (!this.datas.ContainsKey(_key))
            {
                this.datas.Add(_key, new List<table_team_recharge>());
            }
            this.datas[_key].Add(value);
        }
    }

    public table_team_recharge GetDataById(int _id)
    {
        if (this.dataIds.ContainsKey(_id))
        {
            return this.dataIds[_id];
        }
        return null;
    }

    public List<table_team_recharge> GetDataListByDay(int _day, int _round)
    {
        string _key = string.Format("{0}_{1}", _day, _round);
        if (this.datas.ContainsKey(_key))
        {
            // Returns the stored group list itself, so changes a caller makes to it show up in
            // later lookups; null when the pair has no rows.
            return this.datas[_key];
        }
        return null;
    }

    public List<int> GetNumTypesByDay(int _day, int _round)
    {
        List<int> _list = new List<int>();
        List<table_team_recharge> _models = this.GetDataListByDay(_day, _round);
        if (_models == null || _models.Count == 0)
        {
            return _list;
        }

        table_team_recharge _model = null;
        for (int i = 0, _length = _models.Count; i < _length; i++)
        {
            _model = _models[i];
            // Collects distinct num values in first-appearance order; rows with num 5, 10, 5 give
            // [5, 10].
            if (!_list.Contains(_model.num))
            {
                _list.Add(_model.num);
            }
        }
        return _list;
    }

    public List<table_team_recharge> GetDataListByNum(int _day, int _round, int _numType)
    {
        // A new list on each call, empty when the day and round have no rows or none match
        // _numType.
        List<table_team_recharge> _list = new List<table_team_recharge>();
        List<table_team_recharge> _models = this.GetDataListByDay(_day, _round);
        if (_models == null || _models.Count == 0)
        {
            return _list;
        }

        table_team_recharge _model = null;
        for (int i = 0, _length = _models.Count; i < _length; i++)
        {
            _model = _models[i];
            if (_numType == _model.num)
            {
                _list.Add(_model);
            }
        }
        return _list;
    }
}
