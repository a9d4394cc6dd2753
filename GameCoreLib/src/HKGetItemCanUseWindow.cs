/*
 * Popup that shows an item just obtained. If more of the source item are still held, it offers to
 * use one again; otherwise it counts down and closes itself. SetItems chooses between the two
 * modes, BtnClick routes both buttons, and OnReturn stops the countdown before closing.
 */
using UnityEngine;
using System.Collections;

using System.Collections.Generic;


using GameCoreLib;

[HKUITypeDefine( WindowType = HKUIDefine.WindowType.GetItemCanUseWindow, LayerType = WindowLayerType.PrimaryWindow)]
public class HKGetItemCanUseWindow : HKUIWindowBase

{
    public GameObject maskBg;

    public HKDarkTowerFloorRewardItem GetItem;

    public UILabel tipLabel;

    public GameObject Center;

    public HKDarkTowerFloorRewardItem fairWorks; //使用物品

    public UIButton useAgainBtn; //再开一次按钮

    public UIButton BackBtn; //确认按钮

    /// <summary>
    /// Held count of the source item minus one, set in SetItems.
    /// </summary>
    private int canuseNum; //剩余物品数

    private int laiyuanID;

    private void Awake()
    {
        UIEventListener.Get(this.maskBg).onClick = (GameObject o) =>
         {
             this.OnReturn();
         };

        EventDelegate.Add(BackBtn.onClick, BtnClick);

        EventDelegate.Add(useAgainBtn.onClick, BtnClick);
    }

    /// <summary>
    /// Shows 5 down to 1, one second apart. The wait after showing 1 ends in OnReturn, so the
    /// window closes about five seconds after the start.
    /// </summary>
    IEnumerator OnComplete() //倒计时
    {
        int num = 5;
        while (num >= 0)
        {
            tipLabel.text =string.Format ("Auto-close in {0}sec", num);
            yield return new WaitForSeconds(1f);
            if (num == 1)
            {
                this.OnReturn();
            }
            num--;
        }
    }

    void BtnClick()
    {
        UIButton obj = UIButton.current;
        if (obj == BackBtn)
        {
            this.OnReturn();
        }
        else if (obj == useAgainBtn)
        {
            // Requests use of one more source item; laiyuanID is set only when canuseNum was
            // positive in SetItems.
            if (canuseNum > 0)
            {
                HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().reqUseItem(laiyuanID, 1);
            }

        }
    }

    public void SetItems(int laiyuanItemID, RewardItem getItemss)
    {
        // Id 0 returns early, leaving the window's previous contents.
        if(laiyuanItemID == 0) //生殿点击无的物品
        {
            return;
        }

        // Holding 3 gives 2, which enables the use-again panel; holding 1 gives 0, which starts
        // the auto-close countdown.
        canuseNum = CommonTools.GetHaveNum(laiyuanItemID) - 1;

        this.Center.SetActive(false);
        this.tipLabel.gameObject.SetActive(false);

        if (canuseNum > 0)
        {
            laiyuanID = laiyuanItemID;
            this.fairWorks.SetData(new RewardItem(laiyuanItemID, canuseNum), 0);
            this.Center.SetActive(true);
        }
        else
        {
            this.tipLabel.gameObject.SetActive(true);
            // Started by name so that StopCoroutine("OnComplete") in OnReturn can stop it.
            this.StartCoroutine("OnComplete");
        }

        this.GetItem.SetData(getItemss, 0);

    }

    public override void OnOpen()
    {
        base.OnOpen();

        HKAudio.Play("Sound_UI_Mercen_UnFight", 1f);
    }

    public override void OnClose()
    {
        base.OnClose();
    }


    public void OnReturn()
    {
        this.StopCoroutine("OnComplete");
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.GetItemCanUseWindow, true);
    }
}
