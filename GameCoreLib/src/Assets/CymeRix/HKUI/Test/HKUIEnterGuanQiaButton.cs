/*
 * Handles a click by logging a message, then sending an instance-enter request with two fixed ids,
 * and then running the base class click handling.
 */
using Assets.CymeRix.HKModel.HKUI.L;
using UnityEngine;

namespace Assets.CymeRix.HKUI.Test
{
    public class HKUIEnterGuanQiaButton : HKUIBaseL
    {
        public HKUIEnterGuanQiaButton(UILogicType _type, HKUIInterface _interface) : base(_type, _interface) { }
        /// <summary>
        /// 点击虚类
        /// </summary>
        public override void OnClick()
        {
            HKDebug.LogOrange("进入副本");
            HKRequestManager.getInstance().reqInstanceEnter(4001, 1001);

            base.OnClick();
        }
    }
}
