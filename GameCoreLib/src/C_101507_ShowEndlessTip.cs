/*
 * Shows a fixed tip suggesting Infinity Mode, but only while the trial scene is loaded; it reads
 * nothing from the message.
 */
using VelbeLio;

public class C_101507_ShowEndlessTip
{
    public static void parseData()
    {
        if (HKToolsUtil.GetCurrentSceneNameByRuntime() != "HKScene_ShiLianZhiDi")
            return;
        
        HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("You are suggested to open Infinity Mode", 0);

    }
}
