/*
 * Shows a modal tip naming one rift boss and lets the player dismiss it or jump to that boss's
 * rift window. SetData must run before the go button is pressed, since it loads the config row
 * into currData, which the click handler reads for the id and type. Both buttons share one handler
 * that tells them apart through UIButton.current.
 */
using GameCoreLib;
using UnityEngine;

[HKUITypeDefine(WindowType = HKUIDefine.WindowType.RiftBossReviveRemindTip, LayerType = WindowLayerType.ModalWindow)]
public class HKUIRiftBossReviveRemindTip : HKUIWindowBase
{
    public UIButton closeBtn;
    public UILabel labelBossName;
    public UIButton btnGo;

    private table_liexi_boss_config currData;

    public void Awake()
    {
        EventDelegate.Add(closeBtn.onClick, OnBtnClick);
        EventDelegate.Add(btnGo.onClick, OnBtnClick);
    }

    void OnBtnClick()
    {
        UIButton btn = UIButton.current;
        if (btn==closeBtn)
        {
            CloseWin();
        }
        else if(btn==btnGo)
        {
            // The Infernal and Noble windows read this id in their SetData to preselect the boss,
            // then reset it to -1.
            HKRiftDataManager.GetInstance().defaultShowId = currData.id;
            // Types 1, 2 and 3 each pick a window; any other type opens nothing but still closes
            // the tip.
            if (currData.type == 1)
            {
                HKUIManager.GetInstance().OpenWindow(HKUIDefine.WindowType.RiftWindow);
            }
            else if(currData.type == 2)
            {
                HKUIManager.GetInstance().OpenWindow(HKUIDefine.WindowType.RiftInfernalWindow);
            }
            else if (currData.type == 3)
            {
                HKUIManager.GetInstance().OpenWindow(HKUIDefine.WindowType.RiftNobleWindow);
            }
            CloseWin();
        }
    }

    void CloseWin()
    {
        HKUIManager.GetInstance().CloseWindow(HKUIDefine.WindowType.RiftBossReviveRemindTip);
    }

    public override void OnOpen()
    {
        base.OnOpen();
    }

    public override void OnClose()
    {
        base.OnClose();
    }

    public void SetData(int _id)
    {
        currData = DataBaseManager<HKLiexiBossConfigDataManager, table_liexi_boss_config>.GetInstance().GetDataById(_id);

        // The name shown comes from the boss's monster model row, found through monster_model_id,
        // not from the boss config row.
        var monsterData = DataBaseManager<HKSpriteBaseModelManager, table_monster_model>.GetInstance().GetMonsterDataById(currData.monster_model_id);
        labelBossName.text = monsterData.m_name_i18n;

    }
	
}
