using System;

/// <summary>
/// State of the HKScene_LianyuZhita scene: it has no setup of its own, so loading ends as soon as it is
/// entered.
/// </summary>
public class HKScene_LianyuZhita : HKSceneStateBaseModel
{
    public override void EnterScene(string _nextName = null, Action _loadEndEvent = null)
    {
        base.EnterScene(_nextName, _loadEndEvent);
        if (_loadEndEvent != null)
        {
            _loadEndEvent();
        }
    }
}
