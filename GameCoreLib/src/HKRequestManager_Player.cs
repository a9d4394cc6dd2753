/*
 * Sends an activation code with all spaces removed, or sends nothing if the code is null or empty.
 */
using UnityEngine;
using System;

using XLua;
using VelbeLio;

public partial class HKRequestManager : IHKRequestManager
{
    #region ===============激活码
    // 发送激活码
    public void SendCDK(string _cdk)
    {
        if (string.IsNullOrEmpty(_cdk))
        {
            return;
        }
        _cdk = _cdk.Replace(" ", string.Empty);
        // Trim then removes edge tabs or newlines; a code made only of spaces passes the empty
        // check and is sent as an empty string.
        _cdk = _cdk.Trim();
        HKMessageBean sendMsg = HKMessageBean.Instance(102101);
        sendMsg.add(102101);
        sendMsg.add(_cdk);
        send(sendMsg);
    }
    #endregion
}
