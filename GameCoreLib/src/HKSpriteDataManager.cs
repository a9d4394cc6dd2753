/*
 * Keeps a global table of sprite data keyed by id. AddSpirteData ignores null and any id already
 * present, so the first entry for an id wins. GetSpriteDataById returns null for unknown ids, and
 * ClearAllSpriteData empties the table.
 */
using System.Collections.Generic;
using UnityEngine;
using XLua;

	/// <summary>
	/// 精灵数据管理器
	/// 管理全局单例
	/// </summary>
	public class HKSpriteDataManager : HKSingletonMonoBehaviour<HKSpriteDataManager> {
		private readonly Dictionary<int,HKSpriteData> spriteDatas = new Dictionary<int, HKSpriteData> ();
		public HKSpriteDataManager ()
		{
		}
		public void AddSpirteData(HKSpriteData _data)
		{
			if(_data !=null &&!spriteDatas.ContainsKey(_data.id)){
				spriteDatas.Add (_data.id, _data);
			}
		}
		public HKSpriteData GetSpriteDataById(int _spriteDataId)
		{
			HKSpriteData spriteData;
			if (spriteDatas.TryGetValue (_spriteDataId, out spriteData)) {
				return spriteData;
			}
			return null;
		}
		public void ClearAllSpriteData()
		{

			spriteDatas.Clear ();
		}
	}
