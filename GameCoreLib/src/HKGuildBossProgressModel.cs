/*
 * Holds one guild boss chapter's progress: a chapter id, two int lists and a maximum level.
 */
using System.Collections.Generic;

public class HKGuildBossProgressModel
{
    public int chapterId;

    public List<int> challengeing = new List<int>();

    public List<int> challenged = new List<int>();

    /// <summary>
    /// 最大关卡
    /// </summary>
    public int maxLevel;

}
