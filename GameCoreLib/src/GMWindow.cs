/*
 * Each send method appends a field's label text to a command word. send2Commd adds the "#" prefix
 * and passes the result to the request manager. sendCommd sends the free-form text the same way,
 * then hides the window.
 */
using UnityEngine;

using CatLib;

/// <summary>
/// Developer panel: each button builds a text command and sends it to the server with a "#" prefix.
/// It is the window that ShowFPS's button opens as NewGMWindow.
/// </summary>
[GameCoreLib.HKUITypeDefine(WindowType = HKUIDefine.WindowType.NewGMWindow, LayerType = GameCoreLib.WindowLayerType.ModalWindow)]
public class GMWindow : HKUIWindowBase
{
    public UILabel gold;
    public UILabel itemid;
    public UILabel itemNum;

    public UILabel diamod;
    public UILabel soule;
    public UILabel sp;
    public UILabel cmmd;

    //增加金币
    public void sendGoldCommd()
    {
        HKDebug.Log("金币GM命令" + 1000, "g", "HKDEBUG");
        send2Commd("ADDGOLD " + gold.text);
    }
    //增加物品
    public void sendItemCommd()
    {
        // The item id and count are joined by a single space, so id 1001 and count 5 give
        // "#ADDITEM 1001 5".
        send2Commd("ADDITEM " + itemid.text + " " + itemNum.text);
    }
    //增加钻石
    public void sendDiamodCommd()
    {
        send2Commd("ADDDIAMOD " + diamod.text);
    }
    //增加魂值
    public void sendSouleCommd()
    {
        send2Commd("ADDSOULE " + soule.text);
        HKDebug.Log("魂值Gm命令" + soule.text, "g", "HKDEBUG");
    }
    //增加体力
    public void sendSPCommd()
    {
        send2Commd("ADDSP " + sp.text);
        HKDebug.Log("体力GM命令" + sp.text, "g", "HKDEBUG");
    }
    //发送原文本命令
    public void sendCommd()
    {
        HKRequestManager.getInstance().reqGMCommd("#" + cmmd.text);
        closeWindow();
    }

    public void send2Commd(string value)
    {
        HKRequestManager.getInstance().reqGMCommd("#" + value);
    }

    //回传Log到服务器
    public void openLogToServer()
    {
        // Both static fields are set together, pointing HKDebug's server forwarding at the request
        // manager; closeToServer clears the pair.
        HKDebug.isSendToServer = true;
        HKDebug.requestManager = HKRequestManager.getInstance();
        HKMsgTipsTools.GetInstance().sendRoleMsg("开启log->TOServer", 0);
    }
    public void closeToServer()
    {
        HKDebug.isSendToServer = false;
        HKDebug.requestManager = null;
        HKMsgTipsTools.GetInstance().sendRoleMsg("关闭log->TOServer", 0);
    }

    //关闭窗口
    public void closeWindow()
    {
        // This only deactivates the GameObject instead of going through HKUIManager, so the
        // window's labels are left as they were.
        gameObject.SetActive(false);
    }

}
