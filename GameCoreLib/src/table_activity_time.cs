/*
 * Serializable activity row with a type, start and end times as strings, and two tip codes.
 */
using System;

[Serializable]
public class table_activity_time
{
    public int type;
    public string start_time;
    public string end_time;
    public int start_tips_code;
    public int stop_tips_code;
}
