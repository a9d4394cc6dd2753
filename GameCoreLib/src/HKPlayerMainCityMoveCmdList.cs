/*
 * Runs queued main-city move commands one at a time from Update. The head command's Step gets the
 * player's transform, the character controller and the frame time, and it returns true when
 * finished; the command is then dequeued. The player runs while commands remain and idles once the
 * last one ends.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 主城里一个玩家的移动命令队列：按加入的顺序一条条走完，走时播放跑步动作，走完后待机
/// </summary>
public class HKPlayerMainCityMoveCmdList : MonoBehaviour
{
    public HKPlayerL player;
    public CharacterController characterController;

    private readonly Queue<MainCityMoveHandler> cmds = new Queue<MainCityMoveHandler>();

    public void addCmd(MainCityMoveHandler _cmd)
    {
        if (null != _cmd)
        {
            cmds.Enqueue(_cmd);
        }
    }

    void Update()
    {
        if (null == player || cmds.Count == 0)
        {
            return;
        }
        if (player.IsDead())
        {
            // Pending moves are dropped rather than paused, so they do not resume after a revive.
            cmds.Clear();
            return;
        }
        if (!player.IsRun())
        {
            // Run is started only when the player is not already running, so the run is not
            // restarted every frame.
            player.Run();
        }
        if (cmds.Peek().Step(player.HKTransform, characterController, Time.deltaTime))
        {
            cmds.Dequeue();
            if (cmds.Count == 0)
            {
                player.Idle();
            }
        }
    }
}
