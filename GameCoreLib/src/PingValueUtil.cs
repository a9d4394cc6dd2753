/*
 * A single shared ping tracker that holds send and receive timestamps and compares them against
 * DateTime.UtcNow.Ticks. setSendTime marks a ping as outstanding by zeroing the receive time, and
 * setReviceTime closes it. getPingValue reports the last round trip, or the time spent waiting so
 * far while a ping is outstanding. The send and receive counters give the number of unanswered
 * pings; start and stop both reset all values, and init gates isNeedSend.
 */
using VelbeLio;
using UnityEngine;

public class PingValueUtil
{
    public static int SendIntervalTime = 1000;
    public static int InterValTime = SendIntervalTime * 10;
    //发送ping包的时间
    private long lastSendTime = 0;
    //接收时间
    private long reviceTime = 1;
    //网络延迟  
    private long pingValue = 0;

    private int sendNum = 0;
    private int reviceNum = 0;
    private PingValueUtil()
    {
    }

    private static readonly PingValueUtil singleton = new PingValueUtil();

    public static PingValueUtil Instance
    {
        get
        {
            return singleton;
        }
    }


    private bool init = false;
    private bool isStop;


    public HKMessageBean getPingNetPackget()
    {
        HKMessageBean netPackget = HKMessageBean.Instance(102000);
        netPackget.add(102000);
        return netPackget;
    }

    /// <summary>
    /// 启动ping模块
    /// </summary>
    public void start()
    {
        this.initValue();
        HKStackTraceDebugUtil.printStackTrace();
        this.init = true;
    }
    private void initValue()
    {
        lastSendTime = 0;
        reviceTime = 1;
        pingValue = 0;
        sendNum = 0;
        reviceNum = 0;
    }
    public bool isStart()
    {
        return this.init;
    }
    /// <summary>
    /// 关闭ping模块
    /// </summary>
    public void stop()
    {
        HKStackTraceDebugUtil.printStackTrace();
        lastSendTime = 0;
        reviceTime = 1;
        pingValue = 0;
        sendNum = 0;
        reviceNum = 0;
        this.init = false;
    }
    public void setSendTime(long time)
    {
        lock (this)
        {
            this.lastSendTime = time;
            // Zero marks the ping as unanswered: isNeedSend then returns false, and getPingValue
            // measures against the current time.
            this.reviceTime = 0;
        }
        sendNum++;
    }

    public void setReviceTime(long time)
    {
        lock (this)
        {
            this.reviceTime = time;
        }
        reviceNum++;
    }

    public bool isNeedSend()
    {
        if (!this.init)
            return false;
        //获取当前时间的时间戳
        System.DateTime time = System.DateTime.UtcNow;
        // UtcNow ticks are compared with lastSendTime, as in getPingValue.
        if ((time.Ticks - lastSendTime) > InterValTime && reviceTime != 0)
        {
            return true;
        }
        return false;
    }
    public double getPingValue()
    {
        //获取当前时间的时间戳
        if (reviceTime != 0)
        {
            pingValue = reviceTime - lastSendTime;
        }
        else
        {
            pingValue = System.DateTime.UtcNow.Ticks - lastSendTime;
        }
        // Long division by 10000 ticks per millisecond truncates the result; for example, 25,000
        // ticks gives 2.
        return pingValue / 10000;
    }

    public int getDifferenceValue()
    {
        // Number of pings sent since the last start or stop that have no matching reply.
        return sendNum - reviceNum;
    }
}
