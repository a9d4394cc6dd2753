using System;

/// <summary>
/// 深渊之战(苍穹争霸)的战场: entering opens its fight screen (as HKScene_Kuafuzhan and
/// HKScene_KingOfWar open theirs), leaving closes it
/// </summary>
[XLua.Hotfix]
public class HKScene_BattleOfAbyss : HKSceneStateBaseModel
{
    /// <summary>
    /// 英雄所在的阵营；与服务器发来的阵营比较，判断消息是否是己方的
    /// </summary>
    public static int campType;

    public override void EnterScene(string _nextName = null, Action _loadEndEvent = null)
    {
        base.EnterScene(_nextName, _loadEndEvent);
        // A new match's cores, soldiers and kills start from the manager's reset values.
        HKSingletonMonoBehaviour<HKBattleOfAbyssDataManager>.GetInstance().ResetData();
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.BattleOfAbyssFightUIWindow, false);
        HKRequestManager.getInstance().reqConfirmSceneLoadComplete();
        if (_loadEndEvent != null)
        {
            _loadEndEvent();
        }
    }

    public override void ExitScene()
    {
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.BattleOfAbyssFightUIWindow);
        base.ExitScene();
    }
}
