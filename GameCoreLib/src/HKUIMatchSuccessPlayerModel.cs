using UnityEngine;
using XLua;
/// <summary>
/// Description: 匹配数据
/// </summary>
[Hotfix]
public class HKUIMatchSuccessPlayerModel
{
    /**
     * 职业
     */
    public int occ;
    /**
    * 玩家名字
    */
    public string playerName;

    /// <summary>
    /// UIMatchSuccessPlayerMode
    /// </summary>
    public HKUIMatchSuccessPlayerModel()
    {

    }
}
