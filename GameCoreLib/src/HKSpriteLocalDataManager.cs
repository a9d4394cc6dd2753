/*
 * Builds a lookup of local sprite items keyed by avatar, filled from a config asset loaded from
 * Resources when local config init runs. Avatar lookups use only the text before the first '@', so
 * "CH_M002@idle" resolves to "CH_M002". Outside play mode, an empty table is reloaded on the next
 * lookup.
 */
using System.Collections.Generic;
using UnityEngine;
using XLua;
using System;

	[LocalConfig]
	public class HKSpriteLocalDataManager :DataBaseManager<HKSpriteLocalDataManager,object> {
		public Dictionary<string,HKSpriteLocalItem> spriteLocalDatas = new Dictionary<string, HKSpriteLocalItem>();
		public HKSpriteLocalDataManager ()
		{
		}
		/// <summary>
		/// 配置初始化.读取完所有数据调用此函数
		/// </summary>
		public override void LocalConfigInit()
		{
			base.LocalConfigInit();
			LoadSpriteLocalData(null);

		}
		/// <summary>
		/// 加载精灵本地数据
		/// </summary>
		public void LoadSpriteLocalData(Action _action)
		{
			HKSpriteLocalConfig data =  Resources.Load<HKSpriteLocalConfig>("HKAsset/HKLocalData/Sprite/HKSpriteLocalData");
			// A missing asset returns here, before the Clear below, so any previously loaded
			// entries stay in place.
			if (null == data) {
				HKDebug.Error("无法加载到精灵本地数据");
				return;
			}
			// The table is rebuilt from scratch; null items are skipped and, for a duplicate
			// avatar, the first item is kept.
			spriteLocalDatas.Clear();
			foreach (HKSpriteLocalItem item in data.spriteLocalItems) {
				if(item == null)
				{
					continue;
				}

				if(!spriteLocalDatas.ContainsKey(item.avator))
				{

					spriteLocalDatas.Add(item.avator,item);

				}
			}
			HKDebug.Log("精灵本地数据加载完成");
		}
		public HKSpriteLocalItem GetSpriteLocalDateByModelAvatar(string _modelAvatar)
		{
			if (string.IsNullOrEmpty(_modelAvatar)) {
				return null;
			}
			CheckDataWithEditorMode ();
			HKSpriteLocalItem item = null;
			if (spriteLocalDatas.TryGetValue (_modelAvatar, out item)) {
				return item;
			}
			return null;
		}
		public HKSpriteLocalItem GetSpriteLocalDataByAvatar(string _avatar)
		{
			if (string.IsNullOrEmpty (_avatar)) {
				return null;
			}
			string[] s = _avatar.Split ('@');
			// Split always returns at least one element, so this check always passes; "@idle"
			// yields an empty first part, and the model lookup returns null for it.
			if (s.Length >= 1) {
				string modelAvatar = s [0];
				return GetSpriteLocalDateByModelAvatar(modelAvatar);
			}

			return null;
		}
		/// <summary>
		/// 解决编辑器模式下修改了表格无法立即生效的bug
		/// </summary>
		private void CheckDataWithEditorMode()
		{

			// Only in edit mode, and only when the table is empty, is a reload forced.
			if (!Application.isPlaying) {

					if (spriteLocalDatas.Count <= 0) {
					// LoadSpriteLocalData never invokes the action it receives, so this callback
					// has no effect.
					LoadSpriteLocalData (() => { });
				}
			}
		}
	
		
	}
