/*
 * Keeps scene drop items by string id and creates each through HKDroper, which either flies in
 * from a start point or appears at its target. Removal drops the entry and sets the item's action
 * to Back rather than destroying it here; ClearData only forgets entries without touching their
 * objects.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 带场景物品（掉落物）管理类
/// </summary>
public class HKSceneDropItemDataManager : HKSingletonMonoBehaviour<HKSceneDropItemDataManager>
{
    /// <summary>
    /// 带场景物品（掉落物）字典
    /// </summary>
    private readonly Dictionary<string, HKDroper> sceneDropItems = new Dictionary<string, HKDroper>();

    /// <summary>
    /// 清除数据
    /// </summary>
    public void ClearData()
    {
        sceneDropItems.Clear();
    }

    /// <summary>
    /// 获取带场景物品（掉落物）
    /// </summary>
    /// <param name="_id">要获取的ID</param>
    /// <returns></returns>
    public HKDroper GetSceneDropItemL(string _id)
    {
        if (sceneDropItems.ContainsKey(_id))
        {
            return sceneDropItems[_id];
        }
        return null;
    }

    /// <summary>
    /// 增加带场景物品（掉落物）
    /// </summary>
    /// <param name="_id">ID</param>
    /// <param name="_toPos">目的坐标</param>
    /// <param name="_itemId">物品ID</param>
    /// <param name="_itemNum">物品数量</param>
    /// <param name="_isPickup">该物品是否可以拾取</param>
    /// <param name="_showFly">该物品是否是飞出来的</param>
    /// <param name="_fromPos">如果是飞出来的物品决定初始位置</param>
    public void AddSceneDropItemL(string _id, Vector3 _toPos, int _itemId, int _itemNum, bool _isPickup, bool _showFly, Vector3 _fromPos)
    {
        HKDroper dropItemL = HKDroper.AddDropNotPickUp(_id, _itemId, _fromPos, _toPos, _showFly);

        // Dictionary.Add throws if the id is already present, so an id must be removed before it
        // is reused.
        this.sceneDropItems.Add(_id, dropItemL);
    }

	public void AddSceneDropItemL(string _id, int _x, int _z, int _itemId, int _itemNum, bool _isPickup, bool _showFly, short _fromX, short _fromZ)
	{
		// Example: with _showFly false and cell (10, 20), start and target are both (10, 20), so
		// the item appears in place; the from cell is read only when the item flies.
		Vector3 _fromPos = _showFly ? CommonTools.GetAStartVector(_fromX,_fromZ) : CommonTools.GetAStartVector(_x,_z);//如果不是飞出来的，默认出生点是自身


		this.AddSceneDropItemL(_id, CommonTools.GetAStartVector(_x,_z), _itemId, _itemNum, _isPickup, _showFly, _fromPos);
	}

    /// <summary>
    /// 移除带场景物品（掉落物）
    /// </summary>
    /// <param name="_id">要移除的ID</param>
    /// <param name="_isDestroy">是否要清除游戏物体</param>
    public void RemoveSceneDropItemL(string _id, bool _isDestroy = true)
    {
        // Unknown ids are ignored.
        if (sceneDropItems.ContainsKey(_id))
        {
            this.RemoveSceneDropItemL(sceneDropItems[_id], _isDestroy);
        }
    }

    /// <summary>
    /// 移除带场景物品（掉落物）
    /// </summary>
    /// <param name="_dropItemL">要移除的带场景物品（掉落物）脚本</param>
    /// <param name="_isDestroy">是否要清除游戏物体</param>
    public void RemoveSceneDropItemL(HKDroper _dropItemL, bool _isDestroy = true)
    {
        if (null == _dropItemL)
        {
            HKDebug.Log("怎么会为空呢?");
            return;
        }

        if (sceneDropItems.ContainsKey(_dropItemL.id))
        {
            sceneDropItems.Remove(_dropItemL.id);
        }

		// Set even when the id was not in the dictionary, so any HKDroper passed in is still sent
		// Back.
		_dropItemL.currentActionType = HKDroper.ActionType.Back;
    }

    /// <summary>
    /// 清空场景掉落物
    /// </summary>
    public void ClearSceneDropItemsAll()
    {
        if (this.sceneDropItems.Count == 0)
        {
            return;
        }
        // Values are copied first because removing from a dictionary while enumerating it throws.
        List<HKDroper> allSceneSkill = new List<HKDroper>();
        foreach (KeyValuePair<string, HKDroper> n in sceneDropItems)
        {
            allSceneSkill.Add(n.Value);
        }
        for (int i = 0; i < allSceneSkill.Count; i++)
        {
            this.RemoveSceneDropItemL(allSceneSkill[i]);
        }
    }
}
