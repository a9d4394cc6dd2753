using GameCoreLib;

/// <summary>
/// The model view that item windows (such as HKEquipWindow) show the hero in.
/// </summary>
public partial class HKItemUpdateOrDelWindow {
    /// <summary>
    /// 窗口里显示角色模型的原生组件（在预制体上指定）
    /// </summary>
    public HKUINativeComponent defaultNativeModelComponent;
}
