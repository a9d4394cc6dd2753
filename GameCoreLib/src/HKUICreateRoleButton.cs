/*
 * Click handling for the create-role button. It reads the name typed into the first input bound to
 * the clicked interface. If that name is non-empty, it sends a create-role request and then runs
 * the base click handling.
 */
using System;
using UnityEngine;
using Assets.CymeRix.HKModel.HKUI.L;
using XLua;

/// <summary>
/// 创建角色完成按钮
/// </summary>
public class HKUICreateRoleButton : HKUIBaseL
{
    public HKUICreateRoleButton(UILogicType _type, HKUIInterface _interface)
        : base(_type, _interface)
    {
    }

    public override void OnClick()
    {
        String name = string.Empty;
        // A null or missing link anywhere in this chain throws, and the catch below logs it and
        // leaves without sending a request.
        try
        {
            name = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().currentClick.GetComponent<HKUIInterface>().gameObjectsParams[0].GetComponent<UIInput>().value;
        }
        catch (Exception)
        {
            HKDebug.LogOrange("有东西空了，来看看", "HKDEBUG");
            return;
        }
        // An empty name also returns early, skipping both the request and the base click.
        if (string.IsNullOrEmpty(name))
        {
            return;
        }
        HKRequestManager.getInstance().reqCreateRole(name,0,1);
        base.OnClick();
    }
}
