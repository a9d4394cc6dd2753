using GameCoreLib;
using HKWorldBossDefine;

/// <summary>
/// The world boss's result (结算) window: HKWorldBossManager.GradeInfoBack opens it at the end of
/// its countdown and updates it; it lists the kept grade data (HKWorldBossManager.Gradedata), one
/// row a fighter with his name, damage share and items. Its button closes it.
/// </summary>
[HKUITypeDefine(WindowType = HKUIDefine.WindowType.TimeSpaceGradeWindow, LayerType = WindowLayerType.ModalWindow)]
public class HKUITimeSpaceGradeWindow : HKUIWindowBase
{
    public AdvenceListContent m_wrap;
    public UIButton closeBtn;

    private void Awake()
    {
        EventDelegate.Add(closeBtn.onClick, () => HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.TimeSpaceGradeWindow, true));
    }

    /// <summary>Shows the grade the manager keeps, one row a fighter.</summary>
    public override void OnUpdateInfo()
    {
        base.OnUpdateInfo();
        HKGradeInfo info = HKSingletonMonoBehaviour<HKWorldBossManager>.GetInstance().Gradedata;
        m_wrap.setData(info.GradeItems.ConvertAll(_item => (object)_item));
    }
}
