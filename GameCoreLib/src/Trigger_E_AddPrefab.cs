/*
 * Loads a prefab from Resources using the path in Params[0] and instantiates it. It removes
 * "(Clone)" from the name, then sets position, rotation and scale from the strings in Params[1] to
 * Params[3].
 */
using System;
using UnityEngine;

#region 说明
/// <summary>
/// 激活预制体
/// </summary>
#endregion
#region id
///Condition---------4
///Name
///CondtionIndex
///Executed
///Conditions

///Event-------------9
///Name
///EventIndex
///Trigger Type
///Params
#endregion

public class Trigger_E_AddPrefab : NewTriggerBase
{
    private string Name = "激活预制体";


    public override string GetName()
    {
        return Name;
    }

    public override void Executed(GameObject target, Action<bool> callback)
    {
        // The callback is invoked only here, with false; a successful spawn does not call it.
        if (Params.Count==0)
        {
            callback(false);
            return;
        }
        //Params里面加入参数
        if (!string.IsNullOrEmpty(Params[0]))
        {
           GameObject go = Resources.Load<GameObject>(Params[0]);
            GameObject g = GameObject.Instantiate(go);
           g.name = g.name.Replace("(Clone)",string.Empty);
            // The transform strings are read by index, so four parameters are needed once a path
            // is given.
            g.transform.position = HKTranslateTools.StringToVector3(Params[1]);
            g.transform.rotation = HKTranslateTools.StringToQuaternion(Params[2]);
            g.transform.localScale = HKTranslateTools.StringToVector3(Params[3]);

        }
    }
}
