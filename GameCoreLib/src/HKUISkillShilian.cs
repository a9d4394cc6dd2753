/*
 * Holds a trial skill's reconnection record (id, uses, last cooldown), plus a component that runs
 * PressEvent on press and LiftEvent on release.
 */
using UnityEngine;
public class HKShilianReconnectionSkill
{
    public int id = 0;
    public int useNum = 0;
    public int lastCD = 0;
}

public class HKUIPressLiftButton:MonoBehaviour
{
    public EventDelegate PressEvent;
    public EventDelegate LiftEvent;

    private void OnPress(bool _isPress)
    {
        if (_isPress)
        {
            PressEvent.Execute();
        }
        else
        {
            LiftEvent.Execute();
        }
    }
}
