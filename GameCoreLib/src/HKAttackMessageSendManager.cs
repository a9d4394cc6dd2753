/*
 * Sends the local hero's attack data to the server on a repeating timer and, when this client
 * hosts a hunt-kill fight, batches the robots' attack packages into one request per tick.
 * StartSendAttackMessage schedules the work on vp_Timer and binds it to sendAttackMessageTimer.
 * StopSendAttackMessage cancels that timer and clears the pending packages of the hero and of
 * every robot registered through AddRobotPlayerL. The registered robot list is used only when
 * stopping; each tick takes its robots from the hunt-kill manager's room instead.
 */
using UnityEngine;
using System.Collections.Generic;

public class HKAttackMessageSendManager : HKSingletonMonoBehaviour<HKAttackMessageSendManager>
{
    public int checkCode = 0;
    /// <summary>
    /// Shared by start and stop: binding the timer to this handle is what lets
    /// StopSendAttackMessage cancel it.
    /// </summary>
    vp_Timer.Handle sendAttackMessageTimer = new vp_Timer.Handle();
    /// <summary>
    /// Filled only by AddRobotPlayerL, with duplicates ignored, and emptied at stop after each
    /// robot's pending packages are cleared.
    /// </summary>
    List<HKPlayerL> robotPlayerL = new List<HKPlayerL>();
    public void StartSendAttackMessage()
    {
        // A delay of 0 runs the first send at once; the -1 iteration count and 0.5 second interval
        // set the repeat on the same handle.
        vp_Timer.In(0, (args) =>
        {
            if (null != HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero)
            {
                HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.SendAttackPackagesToServer();
                HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.SendMercenAttackPackageToServer();
            }

            // Only the host role gathers and sends robot attacks.
            if (CommonTools.IsInHuntKillFight() && HKSingletonMonoBehaviour<HKHuntKillManager>.GetInstance().isHostRole)
            {
                // Outer key is the robot's player id; the value is the nested dictionary returned
                // by that robot's GetParseAttackPackage.
                Dictionary<int, Dictionary<int, Dictionary<int, List<HKAttackParams>>>> dic = new Dictionary<int, Dictionary<int, Dictionary<int, List<HKAttackParams>>>>();
                Dictionary<int, Dictionary<int, List<HKAttackParams>>> attackPackageList;
                List<HKPlayerL> playerList = HKSingletonMonoBehaviour<HKHuntKillManager>.GetInstance().GetRobotByRoom();
                HKPlayerL player;
                for (int i = 0; i < playerList.Count; i++)
                {
                    player = playerList[i];
                    attackPackageList = player.GetParseAttackPackage();
                    if (null != attackPackageList && attackPackageList.Count > 0)
                    {
                        dic.Add(player.Data.id, attackPackageList);
                        // Clearing after the package is taken keeps the same attacks from being
                        // sent again on the next tick.
                        player.heroAttackPackageList.Clear();
                    }
                }

                // A tick with no robot attacks sends no request.
                if (dic.Count > 0)
                    HKRequestManager.getInstance().reqRobotAttackHurtDelaySend(dic);
            }

        }, null, -1, 0.5f, sendAttackMessageTimer);
    }

    public void StopSendAttackMessage()
    {
        if (sendAttackMessageTimer != null)
        {
            sendAttackMessageTimer.Cancel();
        }
        if (null != HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero)
        {
            HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.ClearAttackSendPackage();
        }
        if (robotPlayerL.Count > 0)
        {
            HKPlayerL lk;
            for (int i = 0; i < robotPlayerL.Count; i++)
            {
                lk = robotPlayerL[i];
                if (null != lk)
                {
                    lk.ClearAttackSendPackage();
                }
            }
            robotPlayerL.Clear();
        }
    }

    public void AddRobotPlayerL(HKPlayerL _robot)
    {
        if (!robotPlayerL.Contains(_robot))
        {
            robotPlayerL.Add(_robot);
        }
    }
}
