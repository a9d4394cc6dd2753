/*
 * Shows the guild hall level, the welfare level and the hall's experience, and sends the two
 * upgrade requests. OnOpen calls SetData, which reads HKGuildNetData and the hall's table row
 * afresh each time the window opens. All three buttons share OnButtonClick, which tells them apart
 * by UIButton.current.
 */
using GameCoreLib;
using UnityEngine;

/// <summary>
/// 公会大厅:公会等级与福利等级，以及二者的升级
/// </summary>
[HKUITypeDefine(WindowType = HKUIDefine.WindowType.GuildHallWindow, LayerType = WindowLayerType.ModalWindow)]
public class HKGuildHallWindow : HKUIWindowBase
{
    public UIButton m_backButton;
    public UILabel labelHallLevel;
    public UILabel labelExp;
    public UILabel labelWelfareLevel;
    public UIButton btnHallUp;
    public UIButton btnWelfareUp;

    /// <summary>
    /// The handlers are added once here, not in OnOpen, so reopening the window only re-runs
    /// SetData and never registers them twice.
    /// </summary>
    private void Start()
    {
        EventDelegate.Add(m_backButton.onClick, OnButtonClick);
        EventDelegate.Add(btnHallUp.onClick, OnButtonClick);
        EventDelegate.Add(btnWelfareUp.onClick, OnButtonClick);
    }

    public override void OnOpen()
    {
        base.OnOpen();
        SetData();
    }

    /// <summary>
    /// 按公会数据刷新等级、经验和升级按钮
    /// </summary>
    public void SetData()
    {
        HKGuildNetData guild = HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance();
        // GetGuildUp may return null for a grade with no row; hallMax below treats that the same
        // as the top level.
        table_guild_up guildUp = DataBaseManager<HKGuildUpManager, table_guild_up>.GetInstance().GetGuildUp(guild.grade);
        labelHallLevel.text = string.Format("Lv.{0}", guild.grade);
        labelWelfareLevel.text = string.Format("Lv.{0}", guild.guildWelfareGrade);
        // A next_level_exp of zero or less means the hall is at its top level.
        bool hallMax = guildUp == null || guildUp.next_level_exp <= 0;
        // Below the top, currExp 300 with next_level_exp 1000 shows "300/1000"; at the top only
        // "300" is shown.
        labelExp.text = hallMax ? guild.currExp.ToString() : string.Format("{0}/{1}", guild.currExp, guildUp.next_level_exp);
        bool canUpgrade = guild.IsGuildHallUpGrade(false);
        btnHallUp.gameObject.SetActive(canUpgrade && !hallMax);
        // The welfare button depends only on IsGuildHallUpGrade(false), so it stays visible even
        // when the hall itself is at its top level.
        btnWelfareUp.gameObject.SetActive(canUpgrade);
    }

    private void OnButtonClick()
    {
        UIButton current = UIButton.current;
        if (current == m_backButton)
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.GuildHallWindow, true);
        }
        else if (current == btnHallUp)
        {
            HKRequestManager.getInstance().GuildUpGrade();
        }
        else if (current == btnWelfareUp)
        {
            // The client-side check runs only when the current welfare grade has a row; with no
            // row the request is sent unchecked.
            table_guild_fuli_up fuliUp = DataBaseManager<HKGuildFuliUpManager, table_guild_fuli_up>.GetInstance().GetGuildFuliUpById(HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().guildWelfareGrade);
            string tips;
            if (fuliUp != null && !HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().VerifyGuildFuliUp(fuliUp.next_level_exp, out tips))
            {
                HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(tips, 0);
                return;
            }
            HKRequestManager.getInstance().GuildWelfareUpGrade();
        }
    }
}
