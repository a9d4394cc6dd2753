using GameCoreLib;

/// <summary>
/// 点金术 (vault) counters, as the server reports them (C105901): free uses left, diamond uses
/// left and the progress index; Refersh updates the open vault window.
/// </summary>
public class HKVaultManager : HKSingletonInst<HKVaultManager>
{
    public int freeCount;
    public int diamondCount;
    public int progressIndex;

    public void Refersh()
    {
        var ui = HKSingletonMonoBehaviour<HKUIManager>.GetInstance();
        if (!ui.IsOpen(HKUIDefine.WindowType.VaultWindow)) return;
        var win = ui.GetWindow<HKUIVaultWindow>(HKUIDefine.WindowType.VaultWindow, false);
        if (win != null) win.OnUpdateInfo();
    }
}
