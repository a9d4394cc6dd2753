/*
 * Shows a countdown on a UI label. Begin stores the total seconds and start time, then Tick, run
 * at once and every fifth frame from Update, subtracts elapsed game time and writes the prefix
 * plus ParseTime's text.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
public class HKSimpleTicks : MonoBehaviour {
    [SerializeField]
    private string prefix = string.Empty;
    public UILabel label;
    public int time;
    private double time_total;
    private double time_last;
    void Update () 
    {
        // The label refreshes every fifth frame, not every frame; the text changes only per minute
        // anyway.
        if (Time.frameCount % 5 == 0) 
        {
            Tick();
        }        
    }
    public void Begin(double totalTime, string _prefix = "")
    {
        prefix = _prefix;
        time_total = totalTime;
        time_last = Time.time;
        Tick();
    }
    public void Tick()
    {//60*60*24
        // Elapsed seconds since Begin. Before Begin, time_total is 0, so the label reads Expired.
        var _time = Time.time - time_last;
        label.text = prefix + ParseTime(time_total - _time);
    }
    public string ParseTime(double _time)
    {        
        var time = _time;        
        if(_time <= 0)
        {
            return "Expired";
        }
        // Leftover seconds are dropped; 90061 gives day 1, hour 1, minute 1.
        int day = (int)(time / 86400);
        int hour = (int)((time % 86400) / 3600);
        int minute = (int)((time % 3600) / 60); 
        List<string> strTimeList = new List<string>();
        if(day != 0)
        {
            strTimeList.Add(day + "d");                        
        }
        if(hour != 0)
        {
            strTimeList.Add(hour + "hr");            
        }
        if(minute != 0)
        {
            strTimeList.Add(minute + "min");  
        }
        if(strTimeList.Count == 0)
        {
            strTimeList.Add("Less than 1 min");  
        }
        var strTime = String.Empty;
        // Only the first two nonzero units are joined, with no separator, so 90061 becomes
        // "1d1hr".
        for (int i = 0; i < strTimeList.Count; i++)
        {
            strTime += strTimeList[i];
            if(i == 1)
            {
                break;
            }
        }
        return String.Empty + strTime;
    }
}
