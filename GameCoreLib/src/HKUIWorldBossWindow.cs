using GameCoreLib;
using HKWorldBossDefine;
using UnityEngine;

/// <summary>
/// The world boss (Land of God) window: today's boss, tomorrow's and the entries left, from
/// HKWorldBossManager's data, which it asks for when it opens (SetNewInfo redraws it); its enter
/// button asks for the boss scene.
/// </summary>
[HKUITypeDefine(WindowType = HKUIDefine.WindowType.WorldBossWindow, LayerType = WindowLayerType.ModalWindow)]
public class HKUIWorldBossWindow : HKUIWindowBase
{
    public UIButton btnClose;
    public UIButton btnEnter;
    public UILabel labelBossName;
    public UILabel labelNextBossName;
    public UILabel labelEnterTimes;

    void Awake()
    {
        EventDelegate.Add(btnClose.onClick, OnBtnClick);
        EventDelegate.Add(btnEnter.onClick, OnBtnClick);
    }

    public override void OnOpen()
    {
        base.OnOpen();
        SetTitle(HKModuleDefine.moduleType.WorldBoss);
        OnUpdateInfo();
        HKRequestManager.getInstance().reqWorldBossData();
    }

    public override void OnUpdateInfo()
    {
        base.OnUpdateInfo();
        HKWorldBossManager manager = HKSingletonMonoBehaviour<HKWorldBossManager>.GetInstance();
        table_monster_model boss = manager.GetCurrentBossData();
        table_monster_model nextBoss = manager.GetNextBossData();
        labelBossName.text = boss != null ? boss.m_name_i18n : string.Empty;
        labelNextBossName.text = nextBoss != null ? nextBoss.m_name_i18n : string.Empty;
        labelEnterTimes.text = manager.Data.EnterTimes.ToString();
    }

    void OnBtnClick()
    {
        UIButton btn = UIButton.current;
        if (btn == btnClose)
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.WorldBossWindow, true);
        }
        else if (btn == btnEnter)
        {
            HKSingletonMonoBehaviour<HKWorldBossManager>.GetInstance().ReqEnterMap();
        }
    }
}
