/*
 * Modal result window for a stage run that plays the lose sound when it opens. OnOpen strips the
 * hero's buffs, loads the stage's instance model to show its stamina cost, pauses the stage, stops
 * monster AI and blocks the hero's Banlock action. OnClose restores time scale, resumes the stage
 * and AI, and lifts the block. Both buttons share OnBtnClick: back returns to the city, and again
 * retries only when the hero has enough energy. Otherwise it shows a message and returns to the
 * city after one second.
 */
using GameCoreLib;
using UnityEngine;

[HKUITypeDefine(WindowType = HKUIDefine.WindowType.TimeOutWindow, LayerType = WindowLayerType.ModalWindow)]
public class HKTimeOutWindow : HKUIWindowBase
{
    public UILabel InfoUiLabel;
    public UIButton backBtn;
    public UIButton againBtn;
    public UIGrid ButtonGrid;

    public UILabel expendLabel;
    private table_instance_model model;

    void Start()
    {
        EventDelegate.Add(backBtn.onClick, OnBtnClick);
        EventDelegate.Add(againBtn.onClick, OnBtnClick);
    }

    public override void OnOpen()
    {
        base.OnOpen();

        HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.SpriteBuff.RemoveAllBuff();

        // Reset before the lookup so a failed lookup leaves model null, which the retry branch
        // checks.
        model = null;
        model = DataBaseManager<HKInstanceModelManager,table_instance_model>.GetInstance()
            .GetInstanceModelById(HKGuanQiaPlay.Instance.data.dituId);
        // On a missing row OnOpen returns before pausing the stage or stopping AI, while OnClose
        // still resumes both.
        if (model == null)
        {
            Debug.LogError("获取不到地图数据.");
            return;
        }
        expendLabel.text = model.cost_physical.ToString();

        HKGuanQiaPlay.Instance.ToState(GuanQiaState.Paurse);
        HKAi_Behavior.MonsterAi = false;
        HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.AddDisableAction(HKSpriteStateDisableActionDefine
            .Banlock);
        HKAudio.Play("Sound_at_lose", 1f);
    }

    public void SetData(string _info, bool _isOpenButton)
    {
        if (InfoUiLabel != null)
        {
            InfoUiLabel.text = _info;
        }

        // Hides the retry button when _isOpenButton is false; repositionNow lets the grid lay out
        // the remaining buttons again.
        againBtn.gameObject.SetActive(_isOpenButton);
        ButtonGrid.repositionNow = true;
    }

    public override void OnClose()
    {
        base.OnClose();

        Time.timeScale = 1;
        HKGuanQiaPlay.Instance.ToState(GuanQiaState.Procing);
        HKAi_Behavior.MonsterAi = true;

        HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.RemoveDisableAction(HKSpriteStateDisableActionDefine.Banlock);
    }

    void OnBtnClick()
    {
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.TimeOutWindow, true);
        Time.timeScale = 1f;

        // Both buttons register this handler, so UIButton.current tells which one fired.
        var databutton = UIButton.current;

        if (databutton == backBtn)
        {
            //点击返回停止UI
            BackCity();
        }
        else if (databutton == againBtn)
        {
            // model is null when OnOpen found no table row; a retry then falls back to the city.
            if (model == null)
            {
                BackCity();
                return;
            }

            HKDebug.Log("进入副本 id = " + model.id + " 配置id= " + model.defence_instance_config_id);

            // For example, cost_physical 6 with energy 5 shows the message and returns to the city
            // after 1 second, without a retry.
            if (HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.energy < model.cost_physical)
            {
                HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(string.Format("Stamani is below [77e8ef]{0}[-], unable to enter", model.cost_physical), int.MaxValue);
                HKSingletonMonoBehaviour<HKToolsUtil>.GetInstance().DelayExecute(1f, () =>
                {
                    BackCity();
                });
                return;
            }

            // Leaves the current stage before sending the retry request.
            HKGuanQiaPlay.Instance.ApplayLeaveGuanQia(false);

            HKRequestManager.getInstance().reqInstanceTryAgain();

        }
    }

    void BackCity()
    {
        // Reads the model again instead of using the field, so the city return works even when the
        // field is null.
        var guanqiaId = HKGuanQiaPlay.Instance.data.dituId;
        var model = DataBaseManager<HKInstanceModelManager,table_instance_model>.GetInstance()
            .GetInstanceModelById(guanqiaId);

        HKUIDefine.WindowType targetWindowType = HKUIDefine.WindowType.None;
        // Instance type 1 targets the MoreStrong window; any other type or a missing row targets
        // None.
        if (null != model && model.instance_type == 1)
        {
            targetWindowType = HKUIDefine.WindowType.MoreStrong;
        }
        HKGuanQiaPlay.Instance.ClearGuanQia();
        // The stage is cleared before event 1123 is broadcast with the chosen target window.
        HKEventSystem.getInstance().broadcastEvent(1123, targetWindowType);
    }
}
