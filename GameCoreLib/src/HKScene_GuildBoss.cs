using System;
using UnityEngine;

/// <summary>
/// State of the HKScene_GuildBoss scene: it has no setup of its own, so loading ends as soon as it is
/// entered.
/// </summary>
public class HKScene_GuildBoss : HKSceneStateBaseModel
{
    /// <summary>
    /// Where the hero stands on entering.
    /// </summary>
    public static Vector3 EnterPos = Vector3.zero;

    public override void EnterScene(string _nextName = null, Action _loadEndEvent = null)
    {
        base.EnterScene(_nextName, _loadEndEvent);
        if (_loadEndEvent != null)
        {
            _loadEndEvent();
        }
    }
}
