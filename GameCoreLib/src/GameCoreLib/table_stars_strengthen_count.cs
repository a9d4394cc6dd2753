/*
 * Serializable data row of the stars_strengthen_count table, with diamond and gold costs and
 * multiple odds and bounds.
 */
using System; 

namespace GameCoreLib
{
	[System.Serializable]
	public class table_stars_strengthen_count : HKDataModelInterface
	{
				public table_stars_strengthen_count()
				{}
				

				#region 属性
				public  int id ;
 		
				public  int diamond ;
 		
				public  int gold ;
 		
				public  int multiple_odds ;
 		
				public  int multiple_odds_max ;
 		
				public  int multiple_max ;
 		
				public  int multiple_min ;
 		#endregion 属性


				/// <summary>
				/// Ignores both arguments and returns false for every field.
				/// </summary>
				public  bool CompatibleLocalFiled(string _filedName, object _fieldValue)
				{
                    return false;
				}

    }
	
}
