using System;

/// <summary>
/// State of the HKScene_1V1Test scene: it has no setup of its own, so loading ends as soon as it is
/// entered.
/// </summary>
public class HKScene_1V1Test : HKSceneStateBaseModel
{
    /// <summary>
    /// True while the opponent is a robot, so the fight is no real PvP.
    /// </summary>
    public static bool isRobot;

    public override void EnterScene(string _nextName = null, Action _loadEndEvent = null)
    {
        base.EnterScene(_nextName, _loadEndEvent);
        if (_loadEndEvent != null)
        {
            _loadEndEvent();
        }
    }
}
