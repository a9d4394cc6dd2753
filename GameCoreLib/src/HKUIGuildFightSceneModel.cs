/*
 * Holds plain values for one guild fight scene: a state, a countdown, and per-side guild names,
 * counts and camp types; integers start at zero, names at null.
 */
using UnityEngine;
using XLua;

public class HKUIGuildFightSceneModel
{
    public int state = 0;
    public string leftGuildName;
    public string RightGuildName;
    public int leftZiYuanNum = 0;
    public int rightZiYuanNum = 0;
    public int leftPlayerNum = 0;
    public int rightPlayerNum = 0;
    public int countDown = 0;
    public int leftJudianNum = 0;
    public int rightJudianNum = 0;
    public int leftCampType = 0;
    public int rightCampType = 0;
}
