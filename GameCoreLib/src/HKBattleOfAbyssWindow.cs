/*
 * Lobby window for the abyss battle. Opening it asks the server for init data and shows the
 * activity time for model id 806 from the static table. The init event then fills the daily coin,
 * reward and win-count labels from config row 1 and HKBattleOfAbyssDataManager. The entry and
 * quick-join buttons first check the live activity for the same model id and show a not-in-time
 * tip when none is returned. In cross-server mode, entry marks the fight as on this server before
 * creating a team, a flag the result window reads when it closes.
 */
using GameCoreLib;
using UnityEngine;
using XLua;

[HKUITypeDefine(WindowType = HKUIDefine.WindowType.BattleOfAbyssWindow, LayerType = WindowLayerType.ModalWindow)]
public class HKBattleOfAbyssWindow : HKUIWindowBase
{
    public UIButton backBtn;
    public UIButton entryBtn;
    public UILabel timeLabel;
    public UILabel scoreLimitLabel;
    public UILabel scoreMaxLabel;
    public UILabel winCountLabel;

    public UIButton shopBtn;
    public UIButton quickBtn;

    /// <summary>
    /// All four buttons share OnBtnClick; the title is the module-open table name for this module.
    /// </summary>
    void Awake()
    {
        EventDelegate.Add(backBtn.onClick, OnBtnClick);

        EventDelegate.Add(entryBtn.onClick, OnBtnClick);

        EventDelegate.Add(quickBtn.onClick, OnBtnClick);

        EventDelegate.Add(shopBtn.onClick, OnBtnClick);

        SetTitle(DataBaseManager<HKModuleOpenManager, table_model_open>.GetInstance().GetModuleOpenDataByModuleId(HKModuleDefine.moduleType.BattleOfAbyss).model_name_i18n);

    }

    public override void OnOpen()
    {
        base.OnOpen();
        HKRequestManager.getInstance().reqBattleOfAbyss_Init();

        // The time text comes from the static activity table, while the buttons query the live
        // activity manager instead.
        table_activity item = DataBaseManager<HKTableActivityDataManager, table_activity>.GetInstance().GetActivityByModelId(806);
        if (item != null)
        {
            timeLabel.text = HKI18NDefine.Translate_139 + item.time_des;
        }
        else
        {
            timeLabel.text = "";
        }
    }

    protected override void RegisterEvent()
    {
        base.RegisterEvent();

        OnEvent(HKDispatcherEventDefine.Global_BattleOfAbyss_Init_Event, (o) =>
        {
            table_syzz_config table_syzz_config = DataBaseManager<HKSyzzConfigManager, table_syzz_config>.GetInstance().GetData(1);
            if (table_syzz_config != null)
            {
                // Shows the coins still obtainable today as the config daily max minus
                // score_limit, over that max; for example, a max of 100 and a score_limit of 30
                // gives 70/100. Nothing is written if config row 1 is missing.
                scoreLimitLabel.text = string.Format("{0}/{1}", (table_syzz_config.reward_coin_max_day - HKSingletonMonoBehaviour<HKBattleOfAbyssDataManager>.GetInstance().score_limit), table_syzz_config.reward_coin_max_day);
                scoreMaxLabel.text = string.Format("(Victory reward {0} Defeat Reward {1})", table_syzz_config.reward_coin_succ, table_syzz_config.reward_coin_failed);
                winCountLabel.text = HKSingletonMonoBehaviour<HKBattleOfAbyssDataManager>.GetInstance().win_count + "";
            }
        });
    }

    void OnBtnClick()
    {
        UIButton btn = UIButton.current;

        if (btn == backBtn)
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.BattleOfAbyssWindow);
        }
        else if (btn == entryBtn)
        {
            table_activity item = HKSingletonMonoBehaviour<HKActivityNetDataManager>.GetInstance().ActivityByModelId(806);
            // A null live activity gets the not-in-time tip and no team request.
            if (item == null)
            {
                HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(HKI18NDefine.ActivityNoInTime, 0);
            }
            else
            {
                // Cross-server mode sets fightIsMyServer to true and creates a team; the result
                // window checks that flag to choose between reconnecting and broadcasting.
                // Otherwise the team list is requested.
                if (HKTeamDefine.kuafu)
                {
                    HKSingletonMonoBehaviour<HKTeamDataManager>.GetInstance().fightIsMyServer = true;
                    HKRequestTeamManager.RequestTeamCreate(new HKUITeamTargetModelBattleOfAbyss());
                }
                else
                {
                    HKRequestTeamManager.RequestTeamList(new HKUITeamTargetModelBattleOfAbyss());
                }
            }
        }
        else if (btn == quickBtn)
        {
            table_activity item = HKSingletonMonoBehaviour<HKActivityNetDataManager>.GetInstance().ActivityByModelId(806);
            if (item == null)
            {
                HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(HKI18NDefine.ActivityNoInTime, 0);
            }
            else
            {
                // Quick join skips team creation and asks to join a team of the BattleOfAbyss
                // type.
                HKRequestTeamManager.RequestTeamQuickJoin(HKTeamDefine.TeamType.BattleOfAbyss);
            }
        }
        else if (btn == shopBtn)
        {
            CommonTools.OpenMall(HKMallDefine.MallType.Shenyuan);
        }
    }
}
