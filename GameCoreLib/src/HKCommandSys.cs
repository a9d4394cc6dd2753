using VelbeLio;
using ElnoDex;

/// <summary>
/// 指令解析抽象类
/// </summary>
public class HKCommandSys
{
    /// <summary>
    /// Command id. Subclasses override parseData; the base version reads nothing from the stream.
    /// </summary>
    public int cmd;

    /// <summary>
    /// 解析数据
    /// </summary>
    public virtual void parseData(HKNetWorkMessageBack manager, HKNetBackMessagePackage _messagePackage = null)
    {
    }
}
