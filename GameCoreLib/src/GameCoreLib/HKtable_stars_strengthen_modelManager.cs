/*
 * Loads the stars_strengthen_model table into Datas keyed by id and finds a row by strengthen
 * grade and size. LoadTableData must run before GetDataInfo, because Datas starts empty.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;


//===this file auto gen from csv file , don not change it==

namespace GameCoreLib
{
	[DataManagerAttribute("stars_strengthen_model", null)]
	public class HKtable_stars_strengthen_modelManager : DataBaseManager<HKtable_stars_strengthen_modelManager , table_stars_strengthen_model>
	{
        #region Auto variable
        public Dictionary<int, table_stars_strengthen_model> Datas = new Dictionary<int, table_stars_strengthen_model>();
		#endregion

		public override void LoadTableData(string _tableName ,string _typeFullName)
		{
            base.LoadTableData(_tableName , _typeFullName);
			for (int i = 0; i < rawDatas.Count; i++)
			{
				table_stars_strengthen_model data = rawDatas[i];
				if (data == null)
				{ 
					continue;
				}
				// A repeated id keeps its first row, and later rows with that id are dropped
				// without notice.
				if (!Datas.ContainsKey(data.id))
				{ 
					Datas.Add(data.id, data );
				}
			} 
		}

		public table_stars_strengthen_model GetDataInfo( int _id, int _id2 )
		{
			// Scans every row. The grade and size pair must exist, because indexing [0] on an
			// empty result throws.
			return Datas.Where(p => p.Value.stars_grade == _id && p.Value.stars_size == _id2).Select(p => p.Value).ToList()[ 0 ];
		}
	}
}
