/*
 * Applies a server notice that a player changed transformation state. It reads a resume flag,
 * player id, state and time, then finds the player by the id as a string. The message is ignored
 * if that player is missing, not a player or dead. State 0 or below, 100 or 101 returns the player
 * to human form. Any other state transforms the player, unless the player is the local hero and
 * the flag is set.
 */
using VelbeLio;
using UnityEngine;

/// <summary>
/// C_100906_BianShen_Back
/// 玩家变身
/// </summary>
public class C_100906_BianShen_Back
{
    public static void parseData()
    {
        
        var resume = HKNetWorkMessageBack.ReadBool();
        //玩家id
        int localId = HKNetWorkMessageBack.ReadInt();
        //边身状态id
        int state = HKNetWorkMessageBack.ReadInt();
        //边身时间
        short bianshenTime = HKNetWorkMessageBack.ReadShort();
        // The as cast yields null for a sprite that is not an HKPlayerL, which the next check
        // treats like a missing player.
        HKPlayerL player = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().FindSpriteByLocalId(localId + string.Empty) as HKPlayerL;
        if(null == player || player.IsDead())
            return;
        // Example: state 100 takes the return-to-human branch; state 5 goes to the else branch.
        if (state <= 0 || state == 100 || state == 101)
        {
            player.ResumeHuman();
            // Only the local hero's control window is updated; other players instead get their
            // human model's animator set to idle.
            if (player is HKHeroL)
            {
                var window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUIBianShenControlWindow>(HKUIDefine.WindowType.BianShenControlWindow, false);
                if (null != window)
                {
                    window.ResumeHumanUI();
                }
            }
            else
            {
                if (player.humanPlayerL != null && player.humanPlayerL.HKAnimator != null)
                {
                    player.humanPlayerL.HKAnimator.Play("STATE_IDLE.idle");
                }
            }
        }
        else
        {
            // With the flag set, the local hero only has SelectWindowButton called on its window
            // and is not transformed here.
            if (HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero == player && resume)
            {
                var window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUIBianShenControlWindow>(HKUIDefine.WindowType.BianShenControlWindow, false);
                if (null != window)
                {
                    window.SelectWindowButton();
                }
                HKDebug.Error("C_100906_BianShen_Back 在协议返回前客户端已经开始变身了，这里只接收其它玩家的协议");
            }
            else
            {
                // The int state is cast to the player state enum, and the short time is passed
                // along.
                player.TurnPlayerState((HKSpriteDefine.HKPlayerState)state, bianshenTime, true);
                HKDebug.Error("C_100906_BianShen_Back 其它玩家开始变身");
            }
            
        }
    }
}
