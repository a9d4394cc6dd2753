/*
 * Shows the death screen with the killer's name, a diamond revive button, a return button and a
 * countdown. When the countdown reaches zero, it requests a free revive and swaps to the
 * free-revive panel. All three buttons share one click handler, which tells them apart through
 * UIButton.current. SetData and TeamTowerSetData restart the countdown, and OnClose stops it.
 */
using System;
using GameCoreLib;
using UnityEngine;

[HKUITypeDefine(WindowType = HKUIDefine.WindowType.ReviveWindow,
                LayerType = WindowLayerType.PrimaryWindow)]
public class HKUIReviveWindow : HKUIWindowBase
{
    public UILabel labelKillDes;
    public GameObject reviveDiamondObj;
    public UILabel labelReviveTime;
    public UIButton btnReviveDiamond;
    public UILabel labelReviveDiamond;
    public UILabel LabelDes;

    public GameObject reviveFreeObj;
    public UIButton btnReviveFree;
    public UIButton btnReturnCity;

    /// <summary>
    /// Overwritten from relive_dur_time whenever a countdown starts.
    /// </summary>
    int countDown = 20;

    /// <summary>
    /// Time of the last accepted return click on the cross-server reconnect path.
    /// </summary>
    DateTime BtnReturnCityTime;

    private void Awake()
    {
        EventDelegate.Add(btnReviveDiamond.onClick, OnBtnClick);
        EventDelegate.Add(btnReturnCity.onClick, OnBtnClick);
        EventDelegate.Add(btnReviveFree.onClick, OnBtnClick);
    }

    public override void OnOpen()
    {
        base.OnOpen();
        // Opening this window closes ExitCountdownWindow.
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.ExitCountdownWindow);
    }

    public override void OnClose()
    {
        base.OnClose();
        ClosePassTime();
    }

    void OnBtnClick()
    {
        UIButton btn = UIButton.current;
        if (btn == btnReviveDiamond)
        {
            RequestReviveDiamond();
        }
        else if (btn == btnReturnCity)
        {
            if (CommonTools.IsInKuafuzhanScene() && !HKSingletonMonoBehaviour<HKKuafuzhanDataManager>.GetInstance().fightIsMyServer)
            {
                // Clicks less than two seconds after the last accepted one are ignored.
                long timeNum = CommonTools.GetLastSecond(BtnReturnCityTime);
                if (timeNum < 2)
                {//防止重复点击发送更多次关闭服务器后重连。
                    return;
                }
                BtnReturnCityTime = DateTime.Now;
                // The connection is closed before reconnection starts, with 3 passed to
                // startNetReconnection.
                HKNetManager.GetInstance().closeServer();
                HKSingletonMonoBehaviour<HKNetReconnection>.GetInstance().startNetReconnection(3);
            }
            else
            {
                // Outside that case, returning broadcasts event 1123 with a null payload.
                HKEventSystem.getInstance().broadcastEvent(1123, null);
            }
        }
        else if (btn == btnReviveFree)
        {
            // A free revive passes true, while the diamond revive passes false.
            HKRequestReviveManager.RequestRevive(true);
        }
    }
    //1 为玩家，2 为妖怪
    //_monsterId 根据id 来判断 妖怪的名字 
    public void SetData(int _type, string _playerName, int _monsterId)
    {
        SetKillDes(_type, _playerName, _monsterId);
        labelReviveDiamond.text = HKGameParam.pvp_buylive_diamond.ToString();

        // The description is hidden in the Kuafuzhan scene.
        LabelDes.gameObject.SetActive(!CommonTools.IsInKuafuzhanScene());

        reviveDiamondObj.SetActive(true);
        reviveFreeObj.SetActive(false);
        //倒计时
        countDown = HKGameParam.relive_dur_time;
        // The old repeat is cancelled before a new one starts, so repeated calls do not stack
        // ticks.
        ClosePassTime();
        // The first tick runs at once and then every second: with relive_dur_time 3 the label
        // shows 3, 2, 1, and on the fourth tick it shows 0 and the free revive begins.
        InvokeRepeating("UpdatePassTime", 0, 1);
    }

    public void TeamTowerSetData()
    {
        labelKillDes.text = "You have been killed";
        labelReviveDiamond.text = HKGameParam.pvp_buylive_diamond.ToString();

        LabelDes.gameObject.SetActive(false);

        reviveDiamondObj.SetActive(true);
        reviveFreeObj.SetActive(false);
        //倒计时
        countDown = HKGameParam.relive_dur_time;
        ClosePassTime();
        InvokeRepeating("UpdatePassTime", 0, 1);
    }

    private void SetKillDes(int _type, string _playerName, int _monsterId)
    {
        // A _type other than 1 or 2 leaves the label unchanged.
        if (_type == 1)
        {
            labelKillDes.text = string.Format("You have been killed by {0}", _playerName);
        }
        else if (_type == 2)
        {
            table_monster_model model = DataBaseManager<HKSpriteBaseModelManager, table_monster_model>.GetInstance().GetMonsterDataById(_monsterId);

            if(model.m_type == 3 || model.m_type == 4)
            {
                labelKillDes.text = string.Format("You have been killed by {0}", model.m_name_i18n);
            }
            else
            {
                labelKillDes.text = string.Format("You have been killed by {0}", model.m_name_i18n);
            }
        }
    }

    void UpdatePassTime()
    {
        if (countDown <= 0)
        {
            labelReviveTime.text = countDown.ToString();
            ClosePassTime();
            ShowReviveFreeObj();
        }
        else
        {
            labelReviveTime.text = countDown.ToString();
            countDown--;
        }
    }
    void ClosePassTime()
    {
        CancelInvoke("UpdatePassTime");
    }

    public void ShowReviveFreeObj()
    {
        // The free revive is requested here at once, so reaching zero sends the request without a
        // click.
        HKRequestReviveManager.RequestRevive(true);
        reviveDiamondObj.SetActive(false);
        reviveFreeObj.SetActive(true);
    }

    void RequestReviveDiamond()
    {
        int hasDiamond = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.GetAllDiamond();
        int costDiamond = HKGameParam.pvp_buylive_diamond;
        // The diamond balance is checked locally first; if it is short, only a tip is shown and no
        // request is sent.
        if (hasDiamond >= costDiamond)
        {
            HKRequestReviveManager.RequestRevive(false);
        }
        else
        {
            HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("Insufficient diamond!");
        }
    }
}
