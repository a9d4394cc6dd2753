/*
 * Turns one guild-fight scene event into zero, one or two tip strings for display. The first tip
 * is either a foothold capture or, when the slain player had a kill count above 1, a shutdown
 * message. The second tip is independent of the first and reports the killer's own kill streak
 * when killerKillNum is above 1. isFriend chooses both the wording and the colour tag of each tip.
 * Both streak ladders use the same four tiers: 2, 3, 4, and 5 or more.
 */
using System.Collections.Generic;
using XLua;

[Hotfix]
public class HKUIGuildFightSceneMsgModel
{
    public bool showJuDianTip = false;
    public bool isFriend;
    public string killerName;
    public int killerKillNum;
    public string slainName;
    public int slainKillNum;

    /// <summary>
    /// Example: showJuDianTip false, isFriend true, slainKillNum 3, killerKillNum 2 gives two
    /// entries, first the "Unstoppable" shutdown naming killerName, then the "Killing Spree" line
    /// naming killerName. With no foothold and both counts at 1 or less, the list is empty.
    /// </summary>
    public List<string> GetTip() {

        List<string> listTip = new List<string>();

        // A foothold tip replaces the shutdown tip but not the streak tip, because the
        // killerKillNum block below still runs.
        if (showJuDianTip) {

            if (isFriend) {
                listTip.Add(string.Format("[{0}] Guild member occupied 1 foothold successfully", HKFontColorDefine.H_1ECD9B));
            } else {
                listTip.Add(string.Format("[{0}] Enemy Guild member occupied 1 foothold successfully", HKFontColorDefine.H_D53448));
            }

        } else if (slainKillNum > 1) {

            // On a friendly event the message names the killer; on an enemy event it names the
            // slain player instead.
            if (isFriend) {

                // Because this branch needs slainKillNum above 1, one of the four tiers always
                // matches, so exactly one shutdown line is added.
                if (slainKillNum == 2) {
                    listTip.Add(string.Format("[{0}] {1} of our guild shut down the Killing Spree of the member of enemy guild!", HKFontColorDefine.H_1ECD9B, killerName));
                } else if (slainKillNum == 3) {
                    listTip.Add(string.Format("[{0}] {1} of our guild shut down the Unstoppable member of enemy guild!", HKFontColorDefine.H_1ECD9B, killerName));
                } else if (slainKillNum == 4) {
                    listTip.Add(string.Format("[{0}] {1} of our guild shut down the dominating member of enemy guild!", HKFontColorDefine.H_1ECD9B, killerName));
                } else if (slainKillNum >= 5) {
                    listTip.Add(string.Format("[{0}] {1} of our guild shut down the Rampage member of enemy guild!", HKFontColorDefine.H_1ECD9B, killerName));
                }

            } else {

                if (slainKillNum == 2) {
                    listTip.Add(string.Format("[{0}] Killing spree of {1} is shut down!", HKFontColorDefine.H_D53448, slainName));
                } else if (slainKillNum == 3) {
                    listTip.Add(string.Format("[{0}] Unstoppable {1} is shut down!", HKFontColorDefine.H_D53448, slainName));
                } else if (slainKillNum == 4) {
                    listTip.Add(string.Format("[{0}] Dominator {1} is shut down!", HKFontColorDefine.H_D53448, slainName));
                } else if (slainKillNum >= 5) {
                    listTip.Add(string.Format("[{0}]Rampage of {1} is shut down!", HKFontColorDefine.H_D53448, slainName));
                }
            }   
        }

        if (killerKillNum > 1) {

            if (isFriend) {

                if (killerKillNum == 2) {
                    listTip.Add(string.Format("[{0}] {1} of guild is on Killing Spree!", HKFontColorDefine.H_1ECD9B, killerName));
                } else if (killerKillNum == 3) {
                    listTip.Add(string.Format("[{0}] {1} of Guild is unstoppable!", HKFontColorDefine.H_1ECD9B, killerName));
                } else if (killerKillNum == 4) {
                    listTip.Add(string.Format("[{0}] {1} of Guild is dominating!", HKFontColorDefine.H_1ECD9B, killerName));
                } else if (killerKillNum >= 5) {
                    listTip.Add(string.Format("[{0}] {1} of Guild is on Rampage!", HKFontColorDefine.H_1ECD9B, killerName));
                }

            } else {

                // Enemy streak messages name no one, so killerName is not used here.
                if (killerKillNum == 2) {
                    listTip.Add(string.Format("[{0}] Someone from enemy guild is on Killing Spree!", HKFontColorDefine.H_D53448));
                } else if (killerKillNum == 3) {
                    listTip.Add(string.Format("[{0}] Someone from enemy guild is unstoppable!", HKFontColorDefine.H_D53448));
                } else if (killerKillNum == 4) {
                    listTip.Add(string.Format("[{0}] Someone from enemy guild is dominating!", HKFontColorDefine.H_D53448));
                } else if (killerKillNum >= 5) {
                    listTip.Add(string.Format("[{0}] Someone from enemy guild is on rampage!", HKFontColorDefine.H_D53448));
                }
            }
        }

        // Shutdown or foothold tips always come before the streak tip in the returned list.
        return listTip;
    }
}
