/*
 * Keeps a red-dot flag for each task type from the server and reports whether any type, or one
 * given type, is flagged. HKCityMainManager is notified after each update.
 */
using System.Collections.Generic;
using XLua;

[Hotfix]
public class HKRuinsRedManager : HKSingletonMonoBehaviour<HKRuinsRedManager>
{
    public Dictionary<int, bool> taskRedDic = new Dictionary<int, bool>();

    public void SetTaskRedList(Dictionary<int, bool> _dic)
    {
        // Merges by key: keys missing from the input keep their old values. For example, {1:true}
        // merged with {2:false} gives {1:true, 2:false}, so CheckTaskRed still returns true.
        foreach (var pair in _dic)
        {
            if (false == taskRedDic.ContainsKey(pair.Key))
            {
                taskRedDic.Add(pair.Key, pair.Value);
            }
            else
            {
                taskRedDic[pair.Key] = pair.Value;
            }
        }

        HKSingletonMonoBehaviour<HKCityMainManager>.GetInstance().CheckRuinsTips();
    }

    public bool CheckRuinsRed()
    {
        return CheckTaskRed();
    }

    public bool CheckTaskRed()
    {
        foreach (var pair in taskRedDic)
        {
            if (false != pair.Value)
            {
                return true;
            }
        }
        return false;
    }

    public bool CheckSingleTaskRed(int _typeId)
    {
        // A type with no entry counts as not flagged.
        if (false == taskRedDic.ContainsKey(_typeId))
        {
            return false;
        }
        else
        {
            return taskRedDic[_typeId];
        }
    }

    public void ClearData()
    {
        taskRedDic.Clear();
    }
}
