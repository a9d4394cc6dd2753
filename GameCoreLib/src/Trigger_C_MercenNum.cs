/*
 * A MonoBehaviour whose Start and Update are empty.
 */
using UnityEngine;

#region 说明
/// <summary>
/// 获取场景中的雇佣兵数量
/// </summary>
#endregion

public class Trigger_C_MercenNum : MonoBehaviour {

    void Start()
    {

    }

    void Update()
    {

    }
}
