/*
 * Permanent team-scene panel with a collapsible center area, two tabs (damage info and team list)
 * and a rank reward strip. Every button goes through one click handler that tells them apart by
 * UIButton.current. Opening the window initializes the child panels, shows the center, forces the
 * damage tab and hides the reward strip until it is given data. After a confirmation dialog, the
 * world-send button posts a recruit message for the rift, infernal rift or noble rift the player
 * is in.
 */
using GameCoreLib;
using UnityEngine;
using XLua;

/// <summary>
/// 组队场景界面
/// </summary>
[HKUITypeDefine(WindowType = HKUIDefine.WindowType.TeamSceneWindow, LayerType = WindowLayerType.Permanent)]
[Hotfix]
public class HKUITeamSceneWindow : HKUIWindowBase
{
    public UIButton btnSendWorld;

    public UIButton btnHide;

    public UIButton btnHurt;

    public UIButton btnTeam;

    public GameObject tabSelectedObj;

    public GameObject centerObj;

    public HKUITeamSceneHurt hurt;

    public HKUITeamSceneTeam team;

    public HKUITeamSceneRiftRankReward riftRankReward;

    /// <summary>
    /// Whether centerObj is visible; flipped by the hide button.
    /// </summary>
    private bool currCenterState = true;

    /// <summary>
    /// Which tab is active; ChangeItem skips its work when the requested tab already matches this.
    /// </summary>
    private bool currShowHurtItem = false;

    private void Awake()
    {
        EventDelegate.Add(btnSendWorld.onClick, OnBtnClick);
        EventDelegate.Add(btnHide.onClick, OnBtnClick);
        EventDelegate.Add(btnHurt.onClick, OnBtnClick);
        EventDelegate.Add(btnTeam.onClick, OnBtnClick);
    }

    public override void OnOpen()
    {
        base.OnOpen();

        this.hurt.Init();
        this.team.Init();
        this.riftRankReward.Init();

        ChangeCenterState(true);
        // _isOpen forces the tab refresh even if the hurt tab was already current from an earlier
        // opening.
        ChangeItem(true, true);

        // The reward strip stays hidden until its own SetData activates it.
        this.riftRankReward.OnClose();
    }

    public override void OnClose()
    {
        base.OnClose();

        this.hurt.Close();
        this.team.Close();
    }

    private void OnBtnClick()
    {
        UIButton btn = UIButton.current;

        if (btn == btnSendWorld)
        {
            SendWorld();
        }
        else if (btn == btnHide)
        {
            ChangeCenterState(!this.currCenterState);
        }
        else if (btn == btnHurt)
        {
            ChangeItem(true);
        }
        else if (btn == btnTeam)
        {
            ChangeItem(false);
        }
    }

    private void SendWorld()
    {
        // Recruiting needs a team; without one a tip is shown and nothing is sent.
        if (!HKSingletonMonoBehaviour<HKTeamDataManager>.GetInstance().IsHaveTeam())
        {
            HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("You have no team", 0);
            return;
        }

        // Only these three rift kinds are handled; anywhere else, the button does nothing after
        // the team check.
        if (CommonTools.IsInRift())
        {
            // The message is sent only when the dialog callback's first argument is true; the
            // target model built from the rift enterId supplies the name placed in the message.
            HKSingletonMonoBehaviour<HKDialogTools>.GetInstance().openCommonDialogWindow((i, j) =>
            {
                if (i)
                {
                    HKUITeamTargetModelRift teamTargetModel = new HKUITeamTargetModelRift(HKSingletonMonoBehaviour<HKRiftDataManager>.GetInstance().enterId);
                    string msg = string.Format("Recruit partners, fight against {0}!", teamTargetModel.TeamWolrdSendDes);
                    HKRequestTeamManager.RequestTeamWorldSend(msg);
                }
            }, "You are going to send a message in world channel to summon teammates", null, "Cancel", "Confirm");
        }
        else if (CommonTools.IsInRiftInfernal())
        {
            HKSingletonMonoBehaviour<HKDialogTools>.GetInstance().openCommonDialogWindow((i, j) =>
            {
                if (i)
                {
                    HKUITeamTargetModelRiftInfernal teamTargetModel = new HKUITeamTargetModelRiftInfernal(HKSingletonMonoBehaviour<HKRiftDataManager>.GetInstance().enterId);
                    string msg = string.Format("Recruit partners, fight against {0}!", teamTargetModel.TeamWolrdSendDes);
                    HKRequestTeamManager.RequestTeamWorldSend(msg);
                }
            }, "You are going to send a message in world channel to summon teammates", null, "Cancel", "Confirm");
        }
		else if (CommonTools.IsInRiftNoble())
		{
			HKSingletonMonoBehaviour<HKDialogTools>.GetInstance().openCommonDialogWindow((i, j) =>
			{
				if (i)
				{
					HKUITeamTargetModelRiftNoble teamTargetModel = new HKUITeamTargetModelRiftNoble(HKSingletonMonoBehaviour<HKRiftDataManager>.GetInstance().enterId);
					string msg = string.Format("Recruit partners, fight against {0}!", teamTargetModel.TeamWolrdSendDes);
					HKRequestTeamManager.RequestTeamWorldSend(msg);
				}
			}, "You are going to send a message in world channel to summon teammates", null, "Cancel", "Confirm");
		}
	}

    private void ChangeCenterState(bool _show)
    {
        this.currCenterState = _show;
        this.centerObj.SetActive(_show);

        // Rotates the hide button to 180 degrees while the center is shown and back to 0 when it
        // is hidden.
        int z = !_show ? 0 : 180;
        this.btnHide.transform.localEulerAngles = new Vector3(0f, 0f, z);
    }

    private void ChangeItem(bool _showHurt, bool _isOpen = false)
    {
        if (!_isOpen && this.currShowHurtItem == _showHurt)
        {
            return;
        }

        this.currShowHurtItem = _showHurt;
        if (_showHurt)
        {
            this.hurt.Open();
            this.team.Close();

            this.tabSelectedObj.transform.parent = this.btnHurt.gameObject.transform;
        }
        else
        {
            this.hurt.Close();
            this.team.Open();

            this.tabSelectedObj.transform.parent = this.btnTeam.gameObject.transform;
        }

        // The selection marker was just moved under the chosen tab button, so its local position
        // and scale are reset for it to sit on that button.
        this.tabSelectedObj.transform.localPosition = Vector3.zero;
        this.tabSelectedObj.transform.localScale = Vector3.one;

        // Through NGUI color markup, the active tab title uses H_E9E5B9 and the inactive one uses
        // H_99ADE5.
        this.btnHurt.GetComponent<HKUIButton>().TitleUiLabel.text = string.Format("[{0}]{1}", !_showHurt ? HKFontColorDefine.H_99ADE5 : HKFontColorDefine.H_E9E5B9, "DMG Info");
        this.btnTeam.GetComponent<HKUIButton>().TitleUiLabel.text = string.Format("[{0}]{1}", _showHurt ? HKFontColorDefine.H_99ADE5 : HKFontColorDefine.H_E9E5B9, "Team list");
    }
}
