using System;
using System.Collections.Generic;
using UnityEngine;
/// <summary>
/// 场景触发的基类
/// </summary>
[Serializable]
public class NewTriggerBase
{
    public float DelayTime = 0;
    //参数
    [SerializeField]
    public List<string> Params = new List<string>();
    /// <summary>
    /// 获取触发脚本名字
    /// </summary>
    /// <returns></returns>
    public virtual string GetName()
    {
        // Subclasses return their trigger script name; the base has none.
        return null;
    }
    /// <summary>
    /// 画参数
    /// </summary>
    /// <param name="param"></param>
    /// <returns></returns>
    public virtual List<string> DrawParams(List<string> param)
    {
        return param;
    }
    /// <summary>
    /// 触发器执行
    /// </summary>
    /// <param name="target">触发器配置的目标物体</param>
    /// <param name="callback">需要测试是布尔结果</param>
    public virtual void Executed(GameObject target, Action<bool> callback)
    {
        // The base always reports success at once; overrides must call the callback themselves.
        callback(true);
    }

    /// <summary>
    /// 检查参数是否合法
    /// </summary>
    /// <param name="_params">传进去的配置参数</param>
    /// <param name="_size">本次参数需要的大小</param>
    /// <param name="_param">参数</param>
    public void CheckParam(ref List<string> _params, int _size, string _param)
    { 
        // Appends the default only when the list holds exactly _size entries, so parameters are
        // filled one index at a time, in order. A longer list is left unchanged, and a shorter one
        // gets nothing added.
        if (_params.Count == _size)
        {
            _params.Add(_param);
        }
    }
}
