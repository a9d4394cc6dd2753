/*
 * Converts CountDown from thousandths to whole seconds, subtracts
 * CommonTools.GetLastSecond(dateTime), and returns that remainder, or zero when negative.
 */
using System;

public class HKShenBingInfo
{
    public int ShenBingID;
    public int ShenBingLevel;
    public int State;
    public long CountDown;
    public DateTime dateTime;
    public bool isMaxLevel = false;

    public long GetCountDown()
    {
        long _ret = 0;
        if (CountDown / 1000 - CommonTools.GetLastSecond(dateTime) >= 0)
        {
            _ret = CountDown / 1000 - CommonTools.GetLastSecond(dateTime);
        }
        return _ret;
    }
}
