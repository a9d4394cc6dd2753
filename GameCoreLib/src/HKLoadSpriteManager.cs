/*
 * Loads sprite prefabs through HKResLoad. There are three entry points. Loading by name uses the
 * sprite category to choose a resource folder. Loading by full path splits the path into a folder
 * and an asset name. Loading by model id maps the id to a fixed asset name for its category, then
 * hands that name to the by-name loader. Failures differ by entry point: empty input returns null,
 * an unmapped model id returns null, and an exception during a full-path load yields an empty
 * GameObject named "load_error".
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using XLua;

	public class HKLoadSpriteManager : HKSingletonMonoBehaviour<HKLoadSpriteManager> {
		private const string SpriteResourceDefaultPath = "HKSprite/";
		private const string HeroResourceDefaultPath = "HKSprite/HKHero/";
		private const string MonsterResourceDefaultPath = "HKSprite/HKMonster/";
		private const string BossResourceDefaultPath = "HKSprite/HKBoss/";
		private const string SceneItemResourceDefaultPath = "HKSprite/HKSceneItem/";
		private const string EquipResourcesDefaultPath = "HKEquip/";
		private const string BulletResourcesDefaultPath = "HKSprite/HKBullet/";
		private const string MapResourcesDefaultPath = "HKSprite/HKMap/";
		private const string NPCResourcesDefaultPath = "HKSprite/HKNPC/";


		public Dictionary<string,UnityEngine.Object> SpriteResList = new Dictionary<string, UnityEngine.Object> ();

		public HKLoadSpriteManager ()
		{
		}
		public GameObject LoadSpriteByName(string _spriteName,SpriteLoadType _spriteLoadType)
		{
			// An empty name returns null before the warning on the next line is logged.
			if (string.IsNullOrEmpty (_spriteName)) {
				HKDebug.Log ("精灵名字为空，加载精灵失败");
				return null;
			}
			HKDebug.LogMagenta ("需要废弃的方法被使用 ");
			// If the category matches none of the branches, localPath stays null and null is
			// passed as the folder.
			string localPath = null;
			if (_spriteLoadType == SpriteLoadType.Hero) {
		localPath = HeroResourceDefaultPath;
			} else if (_spriteLoadType == SpriteLoadType.Monster) {
			localPath = MonsterResourceDefaultPath;
			} else if (_spriteLoadType == SpriteLoadType.Equip) {
			localPath = EquipResourcesDefaultPath;
			} else if (_spriteLoadType == SpriteLoadType.Bullet) {
				localPath = BulletResourcesDefaultPath;
			}else if(_spriteLoadType == SpriteLoadType.Boss) {
				localPath = BossResourceDefaultPath;
			}else if (_spriteLoadType == SpriteLoadType.Map) {
				localPath = MapResourcesDefaultPath;
			}else if (_spriteLoadType == SpriteLoadType.ScnenItem) {
				localPath = SceneItemResourceDefaultPath;
			}else if(_spriteLoadType == SpriteLoadType.NPC)
			{
				localPath = NPCResourcesDefaultPath;
			}

			GameObject go = HKResLoad.GetInstance().Load(_spriteName,true,AssetBundleType.Prefab,localPath,false) as GameObject;
		
			return go;
		}
		public GameObject LoadSpriteByFullPath(string _fullPath)
		{
			if (string.IsNullOrEmpty (_fullPath)) {
				return null;
			}
			// A trailing slash is stripped and logged as an error, e.g. "HKSprite/HKHero/CH_M002/"
			// becomes "HKSprite/HKHero/CH_M002".
			if (_fullPath.EndsWith ("/")) {
				_fullPath = _fullPath.Substring (0, _fullPath.Length - 1);
				HKDebug.Error ("模型路径格式错误");
			}
				// For "HKSprite/HKHero/CH_M002", the asset name is the last segment "CH_M002" and
				// localPath is "HKSprite/HKHero".
				string[] s= _fullPath.Split('/');

			string localPath = _fullPath.Substring (0, _fullPath.LastIndexOf ('/'));
			GameObject go = null;
			try{

			go = HKResLoad.GetInstance().Load(s[s.Length-1],true,AssetBundleType.Prefab,localPath,true) as GameObject;
			}catch(Exception  e){
				HKDebug.Error (string.Format ("加载预制严重错误:{0}", e));
				// A placeholder object is returned so the caller gets a non-null result even when
				// the load throws.
				go = new GameObject ("load_error");
			}
			return go;
		}
		public GameObject LoadSpriteByModelId(int _modelId, SpriteLoadType _spriteLoadType)
		{
			// Ids that match no case leave this empty, which leads to the null return below.
			string spriteName = string.Empty;
			if (_spriteLoadType == SpriteLoadType.Hero) {
				// Hero recognises only id 1002.
				if (_modelId == 1002) {
					spriteName = "CH_M002";
				}
				
			} else if (_spriteLoadType == SpriteLoadType.Monster) {
				//加载怪物
				if (_modelId == 1001) {
					spriteName = "CH_M001";
				} else if (_modelId == 1002) {
					spriteName = "CH_M002";
				} else if (_modelId == 1004) {
					spriteName = "CH_M003";
				}
			} else if (_spriteLoadType == SpriteLoadType.Equip) {
			} else if (_spriteLoadType == SpriteLoadType.Bullet) {
				// Ids 110 to 124 map in order: 110 to "Bullet01", then 111 to "Bullet_5002" up to
				// 124 to "Bullet_5015".
				if (_modelId == 110) {
					spriteName = "Bullet01";
				} else if (_modelId == 111) {
					spriteName = "Bullet_5002";
				} else if (_modelId == 112) {
					spriteName = "Bullet_5003";
				} else if (_modelId == 113) {
					spriteName = "Bullet_5004";
				} else if (_modelId == 114) {
					spriteName = "Bullet_5005";
				} else if (_modelId == 115) {
					spriteName = "Bullet_5006";
				} else if (_modelId == 116) {
					spriteName = "Bullet_5007";
				} else if (_modelId == 117) {
					spriteName = "Bullet_5008";
				} else if (_modelId == 118) {
					spriteName = "Bullet_5009";
				} else if (_modelId == 119) {
					spriteName = "Bullet_5010";
				} else if (_modelId == 120) {
					spriteName = "Bullet_5011";
				} else if (_modelId == 121) {
					spriteName = "Bullet_5012";
				} else if (_modelId == 122) {
					spriteName = "Bullet_5013";
				} else if (_modelId == 123) {
					spriteName = "Bullet_5014";
				} else if (_modelId == 124) {
					spriteName = "Bullet_5015";
				}
			} else if (_spriteLoadType == SpriteLoadType.Map) {
				// Map and Boss ignore the id and always load the same asset.
				spriteName = "Scene_Test_Oldcity_platform";

			} else if (_spriteLoadType == SpriteLoadType.Boss) {
				spriteName = "CH_B001";

			} else if (_spriteLoadType == SpriteLoadType.ScnenItem) {
				// Scene items are known only for ids 2001, 2002 and 2003.
				switch (_modelId) {
				case 2001:
					spriteName = "EVN_Com_MutongA";
					break;
				case  2002:
					spriteName = "Evn_Com_Ganzi01";
					break;
				case 2003:
					spriteName = "Evn_C4S4_Com_Nongbao";
					break;
				}
			}
			if (string.IsNullOrEmpty (spriteName)) {
				HKDebug.Error ("没有获取到模型名字");
				return null;
			}

			// Routing through LoadSpriteByName means the category's folder selection and its
			// warning log apply here as well.
			return LoadSpriteByName(spriteName,_spriteLoadType);
		}

	}
