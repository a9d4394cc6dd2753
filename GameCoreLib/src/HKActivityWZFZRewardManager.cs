/*
 * Loads activity_wzfz_reward rows into a dictionary keyed by id and parses each row's reward
 * string as it is stored. Rows can be fetched by id or by the score band that contains a given
 * score.
 */
using System;
using System.Collections.Generic;


[DataManager("activity_wzfz_reward")]
public class HKActivityWZFZRewardManager : DataBaseManager<HKActivityWZFZRewardManager, table_activity_wzfz_reward>
{
	public readonly Dictionary<System.Int32, table_activity_wzfz_reward> data = new Dictionary<System.Int32, table_activity_wzfz_reward>();

	public override void LoadTableData(string _tableName, string _typeFullName)
	{
		base.LoadTableData (_tableName, _typeFullName);
		for (var i = 0; i < rawDatas.Count; ++i) {
			var tempData = rawDatas [i];
			// A repeated id makes Add throw and ends the load at that row.
			data.Add (tempData.id, tempData);
			AnalysisData (tempData);
		}
	}

	public void AnalysisData(table_activity_wzfz_reward tempData)
	{
		tempData.ParseReward ();
	}

    public table_activity_wzfz_reward GetData(int id)
    {
        table_activity_wzfz_reward temp = null;
        data.TryGetValue(id, out temp);
        return temp;
    }

    /// <summary>
    /// Scans rows in dictionary enumeration order and returns the first whose score_min..score_max
    /// band contains the score, inclusive at both ends. With a band of 100..199, scores 100 and 199
    /// match but 200 does not. Returns null if no band contains the score, and if bands overlap the
    /// winner depends on enumeration order.
    /// </summary>
    public table_activity_wzfz_reward GetDataByScore(int score)
    {
        table_activity_wzfz_reward temp = null;

        var enumerator = data.Values.GetEnumerator();
        while (enumerator.MoveNext())
        {
            var temp2 = enumerator.Current;
            if(temp2.score_min <= score && score <= temp2.score_max)
            {
                return temp2;
            }
        }
        
        return temp;
    }
}
