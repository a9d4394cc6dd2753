/*
 * Copies the ad table into adsDic keyed by ad id so each ad row can be looked up by its id.
 */
using System.Collections.Generic;

	[DataManager("ad")]
	public class HKAdManager : DataBaseManager<HKAdManager, table_ad> {

        public Dictionary<int, table_ad> adsDic = new Dictionary<int, table_ad>();

        public override void LoadTableData(string _tableName, string _typeFullName)
        {
            base.LoadTableData(_tableName, _typeFullName);
            for (int i = 0; i < rawDatas.Count; i++)
            {
                table_ad tempAdData = rawDatas[i];
                // On a repeated id the first row in table order is kept and later ones are
                // silently skipped.
                if (!adsDic.ContainsKey(tempAdData.id))
                {
                    adsDic.Add(tempAdData.id, tempAdData);
                }
            }
        }
	}
