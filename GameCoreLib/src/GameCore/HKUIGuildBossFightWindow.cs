/*
 * Fills two labels when the window opens: the size of the player's team and, for teams of two or
 * more, a colored bonus line.
 */
using UnityEngine;

namespace GameCore
{
    [GameCoreLib.HKUITypeDefine(WindowType = HKUIDefine.WindowType.GuildBossFightWindow, LayerType = GameCoreLib.WindowLayerType.Permanent)]
    class HKUIGuildBossFightWindow : HKUIWindowBase
    {
        public UILabel labelAddPro;
        public UILabel labelTeamNum;
        public override void OnOpen()
        {
            base.OnOpen();
            SetData();
        }
        public override void OnClose()
        {
            base.OnClose();
        }
        void SetData()
        {
            int teamNum = HKSingletonMonoBehaviour<HKTeamDataManager>.GetInstance().GetMyTeamPlayserNum();
            labelTeamNum.text = teamNum.ToString();

            int addValue = 0;
            int teamMaxNum = 0;
            string messageStr = string.Empty;
            // Thresholds stack: a team of 3 or more gets team_add_2 plus team_add_3 and is
            // described as a 3-player team, so 5 players still read as 3. Fewer than 2 leaves the
            // label empty.
            if (teamNum >= 2){
                teamMaxNum = 2;
                addValue += HKGameParam.team_add_2;
            }
            if (teamNum >= 3){
                teamMaxNum = 3;
                addValue += HKGameParam.team_add_3;
            }
            if (teamMaxNum > 0) {
                messageStr =string.Format("[{2}]{0}-player team bonus: [-] [{3}]{1}%[-]", teamMaxNum, addValue, HKFontColorDefine.H_99ADE5, HKFontColorDefine.H_1ECD9B);
            }
            labelAddPro.text = messageStr;
        }
    }
}
