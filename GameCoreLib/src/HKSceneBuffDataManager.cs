/*
 * Keeps a map from id to live scene buff objects. AddSceneSpriteBuff loads a prefab by path and
 * takes an instance from the pool. It parents the instance under SceneItemParent, creating that
 * object if it is missing, and places it at the grid coordinates converted by
 * CommonTools.GetAStartVector. It then gives the instance a trigger collider and an
 * HKSceneBuffItem, and registers it under its id. Removal, by id or by item, drops the entry and
 * can return the object to the pool. ClearData only empties the map and leaves the objects in the
 * scene.
 */
using System.Collections.Generic;
using UnityEngine;
using XLua;
///<summary>
///场景buff特效数据管理
///</summary>
public class HKSceneBuffDataManager : HKSingletonMonoBehaviour<HKSceneBuffDataManager>
{

	private readonly Dictionary<int, HKSceneBuffItem> sceneBuffItems = new Dictionary<int, HKSceneBuffItem> ();
    public void ClearData()
	{
		sceneBuffItems.Clear ();
	}

	/// <summary>
	/// 添加精灵buff特效
	/// </summary>
	/// <param name="_id">Identifier.</param>
	/// <param name="_x">The x coordinate.</param>
	/// <param name="_z">The z coordinate.</param>
	/// <param name="_avatar">Avatar.</param>
	public void AddSceneSpriteBuff(int _id, int _x, int _z, string _avatar)
	{

		// For a path "a/b/c", lastForwardSlash is 3, fileName is "c" and folderPath is "a/b".
		if (!_avatar.Contains ("/")) {
			HKDebug.LogOrange ("采集物品添加时候检测到模型路径问题");
			return;
		}
		int lastForwardSlash = _avatar.LastIndexOf('/');

		// 提取文件名部分
		string fileName = _avatar.Substring(lastForwardSlash + 1);

		// 提取文件夹路径部分
		string folderPath = _avatar.Substring(0, lastForwardSlash);

		Vector3 pos = CommonTools.GetAStartVector (_x, _z);
		GameObject abGO = (HKResLoad.GetInstance ().Load (_avatar) as GameObject);
		GameObject go = HKSingletonMonoBehaviour<HKPoolsManager>.GetInstance ().Take (abGO);

		if (null != go) {
			GameObject parentObj = GameObject.Find ("SceneItemParent");
			if (parentObj == null) {
				parentObj = new GameObject ("SceneItemParent");
			}
			go.transform.parent = parentObj.transform;
			go.transform.position = pos;
			go.transform.localScale =  Vector3.one;
			// A pooled object may already carry these components, so they are reused. The collider
			// is reset to a centred trigger of radius 1, so HKSceneBuffItem.OnTriggerEnter fires.
			SphereCollider collider = go.GetComponent<SphereCollider>();
			if (null == collider) {
				collider = go.AddComponent<SphereCollider> ();
			}
			collider.radius =1;
			collider.center = Vector3.zero;
			collider.isTrigger = true;
			HKSceneBuffItem sceneSpriteBuff = go.GetComponent<HKSceneBuffItem> ();
			if (null == sceneSpriteBuff) {
				sceneSpriteBuff = go.AddComponent<HKSceneBuffItem> ();
			}
			sceneSpriteBuff.SetData (_id);
			// Dictionary.Add throws on a duplicate id, so an id must be removed before it is added
			// again.
			sceneBuffItems.Add (_id, sceneSpriteBuff);

		} else {
			HKDebug.LogOrange ("没有找到静态物品: 可碰撞buff特效的数据");
		}
	}
	/// <summary>
	/// 移除buff
	/// </summary>
	/// <param name="_id">Identifier.</param>
	/// <param name="_isDestroy">If set to <c>true</c> is destroy.</param>
	public void RemoveSceneBuff(int _id, bool _isDestroy = true)
	{
		// Unknown ids are ignored.
		if (sceneBuffItems.ContainsKey (_id)) {
			HKSceneBuffItem item = sceneBuffItems [_id];
			RemoveSceneBuff (item, _isDestroy);
		}
	}
	public void RemoveSceneBuff(HKSceneBuffItem _buffItem, bool _isDestroy = true)
	{
		if (null == _buffItem) {
			HKDebug.Log ("怎么会为空呢?");
			return;
		}
		if (sceneBuffItems.ContainsKey (_buffItem.id)) {//如果存在
			sceneBuffItems.Remove (_buffItem.id);
		}
		// With _isDestroy false, only the map entry is dropped and the object stays in the scene.
		if (_isDestroy) {
			HKSingletonMonoBehaviour<HKPoolsManager>.GetInstance ().Recover (_buffItem.gameObject);
		}
	}
	/// <summary>
	/// 清理场景上的所有buff
	/// </summary>
	public void ClearSceneBuffsAll()
	{
		if (sceneBuffItems.Count == 0) {
			return;
		} else {
			// Values are copied out first because RemoveSceneBuff removes from the dictionary, and
			// changing it during foreach would throw.
			List<HKSceneBuffItem> list = new List<HKSceneBuffItem> ();
			foreach (var item in sceneBuffItems) {
				list.Add (item.Value);
			}
			for (int i = 0; i < list.Count; i++) {
				RemoveSceneBuff (list [i], true);
			}

		}

	}
}
