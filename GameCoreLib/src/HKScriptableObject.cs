/*
 * Abstract ScriptableObject base that wraps a data list supplied by subclasses through GetDatas.
 * It offers add, walk, clear and copy operations on that list. Each of these fetches the list
 * again from GetDatas and returns quietly when the list is null. CoverToObjectList is built on
 * Traversal, so both skip null entries.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 带有泛型链表的ScriptableObject,保证配置数据源的一致性
/// </summary>
/// <typeparam name="T"></typeparam>
public abstract class HKScriptableObject<T> : UnityEngine.ScriptableObject, HKDataListInterface<T> where T : HKDataModelInterface, new()
{
    /// <summary>
    /// Subclasses supply the backing list. It may be null, and each list operation here treats null
    /// as having nothing to do.
    /// </summary>
    protected abstract List<T> GetDatas();

    public virtual string GetPrimaryNameByServer()
    {
        return "id";
    }

    public virtual string GetAssistNameByServer()
    {
        return "level";
    }

    public virtual T GetDataModelByList(int _primaryKey, int _assistKey = -1)
    {
        var configDatas = GetDatas();
        if (null == configDatas || configDatas.Count <= 0)
        {
            return default(T);
        }

        T lastTemplate = default(T);
        foreach (var temp in configDatas)
        {
            if (null == temp)
            {
                continue;
            }
        }
        return lastTemplate;
    }

    public virtual T CreateTObject(int _primaryKey, int _assistKey)
    {
        T result;
        // For a reference type T, default(T) is null, so the else branch runs. It creates a new
        // instance through the parameterless constructor that the new() constraint guarantees.
        if (default(T) != null)
        {
            result = default(T);
        }
        else
        {
            result = Activator.CreateInstance<T>();
        }
        return result;
    }

    //! 添加一个模板数据
    public virtual void AddData(T _dataModel)
    {
        var configDatas = GetDatas();
        if (null == configDatas || null == _dataModel)
        {
            return;
        }
        // Null models are rejected above, so AddData never puts a null entry into the list. The
        // new count is logged after each add.
        configDatas.Add(_dataModel);

        HKDebug.Log("datas count = " + configDatas.Count);
    }

    //! 遍历所有数据
    public virtual void Traversal(Action<int, T> _action)
    {
        var configDatas = GetDatas();
        if (null == configDatas || configDatas.Count <= 0)
        {
            return;
        }

        for (int i = 0; i < configDatas.Count; i++)
        {
            var temp = configDatas[i];
            // Null entries are skipped but keep their place, so the index passed to the action is
            // the position in the full list. For example, with [a, null, b] the action receives
            // (0,a) and then (2,b).
            if (null == temp)
            {
                continue;
            }

            if (null != _action)
            {
                _action.Invoke(i, temp);
            }
        }
    }

    /// <summary>
    /// Empties the subclass's list in place. A null or already empty list is left alone.
    /// </summary>
    public void ClearAllData()
    {
        var configDatas = GetDatas();
        if (null == configDatas || configDatas.Count <= 0)
        {
            return;
        }
        configDatas.Clear();
    }

    public virtual List<object> CoverToObjectList()
    {
        // Returns a fresh list holding the non-null entries as objects, in list order.
        var resultObjects = new List<object>();
        this.Traversal((i, arg2) =>
        {
            resultObjects.Add(arg2);
        });
        return resultObjects;
    }

}
