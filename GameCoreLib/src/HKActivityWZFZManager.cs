/*
 * Loads the activity_wzfz table into a dictionary keyed by row id. As each row is stored it parses
 * its own reward strings, so rows returned by id already have their reward lists built.
 */
using System;
using System.Collections.Generic;
using CatLib;


[DataManager("activity_wzfz")]
public class HKActivityWZFZManager : DataBaseManager<HKActivityWZFZManager, table_activity_wzfz>
{
	public readonly Dictionary<System.Int32, table_activity_wzfz> data = new Dictionary<System.Int32, table_activity_wzfz>();

	public override void LoadTableData(string _tableName, string _typeFullName)
	{
		base.LoadTableData (_tableName, _typeFullName);
		for (var i = 0; i < rawDatas.Count; ++i) {
			var tempData = rawDatas [i];
			// Add throws on a repeated id, which stops the load partway, and that row is neither
			// stored nor parsed.
			data.Add (tempData.id, tempData);
			AnalysisData (tempData);
		}
	}

	public void AnalysisData(table_activity_wzfz tempData)
	{
		tempData.ParseReward ();
	}

    public table_activity_wzfz GetData(int id)
    {
        table_activity_wzfz temp = null;
        // On a miss TryGetValue leaves temp null, so an unknown id returns null.
        data.TryGetValue(id, out temp);
        return temp;
    }
}
