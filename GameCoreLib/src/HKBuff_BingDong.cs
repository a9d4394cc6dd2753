/*
 * Overrides BuffUpdate with an empty body, so updates skip the base class's update.
 */
using UnityEngine;

public class HKBuff_BingDong : HKBuffL
{
    public HKBuff_BingDong(table_buff _buffData)
        : base(_buffData)
    {
    }

    public override void BuffUpdate(float updateTime)
    {
    }
}
