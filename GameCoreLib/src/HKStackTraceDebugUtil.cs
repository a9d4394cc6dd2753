/*
 * Logs the current call stack as one HKDebug.Log message, one line per frame with file name,
 * method and line number. Frame 0 is printStackTrace itself.
 */
using System.Diagnostics;
using System.Reflection;
using UnityEngine;
/// <summary>
/// 堆栈打印
/// </summary>
public class HKStackTraceDebugUtil
{
    public static void printStackTrace()
    {
        System.Diagnostics.StackTrace st = new System.Diagnostics.StackTrace(true);
        //得到当前的调用堆栈
        string log = string.Empty;
        for (int i = 0; i < st.FrameCount; i++)
        {
            //循环得到堆栈上的每一个Frame
            System.Diagnostics.StackFrame sf = st.GetFrame(i);
            //打印该Frame
            log += "(" + sf.GetFileName() + "---" + sf.GetMethod() + "---" + sf.GetFileLineNumber() + ")\n";
        }
        HKDebug.Log("堆栈=="+log);
    }
}
