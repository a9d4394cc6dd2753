using UnityEngine;

/// <summary>
/// 离开梅洛密室返回
/// 
/// -----------协议内容--------------
/// 101610   离开梅洛密室返回 
/// </summary>
public class C101610_QueRomitQuit
{
    /// <summary>
    /// 注册本协议的解析
    /// </summary>
    public static void parseData()
    {
        // The message has no fields. Its arrival alone triggers leaving.
        HKSingletonMonoBehaviour<QueRomitManager>.GetInstance().ServerQuit();
    }
}
