/*
 * Modal window that shows the gold amount through treasureManager. It flashes effectObj for two
 * seconds each time the GoldGetEffectWindowShowEffect event arrives, and it cancels the timer and
 * the listener when it closes.
 */
using CatLib;
using GameCoreLib;

[HKUITypeDefine(WindowType = HKUIDefine.WindowType.GoldGetEffectWindow, LayerType = WindowLayerType.ModalWindow)]
public class HKUIGoldGetEffectWindow : HKUIWindowBase
{
    public HKTreaSureManager treasureManager;

    public UnityEngine.GameObject effectObj;

    /// <summary>
    /// Guards ShowEffect so that events arriving during the two seconds are ignored and do not
    /// extend the effect.
    /// </summary>
    private bool showEffectIng;   //是否在显示中

    /// <summary>
    /// One handle is reused for every run, so Cancel stops any pending hide callback.
    /// </summary>
    vp_Timer.Handle vpShowEffect = new vp_Timer.Handle();
    public override void OnOpen()
    {
        base.OnOpen();

        showEffectIng = false;

        effectObj.gameObject.SetActive(false);
        // Limits the treasure display to gold only before refreshing.
        treasureManager.treasureDefineList.Clear();
        treasureManager.treasureDefineList.Add(HKTreaSureDefine.TreaSureType.Gold);
        treasureManager.Refresh();
    }

    public override void OnClose()
    {
        base.OnClose();
        // Cancelling here stops the hide callback from running on a closed window.
        vpShowEffect.Cancel();
        HKSingletonMonoBehaviour<HKEventController>.GetInstance()
          .RemoveGlobleEventListener(this, (int)HKDispatcherEventDefine.GoldGetEffectWindowShowEffect);
    }

    protected override void RegisterEvent()
    {
        base.RegisterEvent();

        OnEvent((int)HKDispatcherEventDefine.GoldGetEffectWindowShowEffect, (obj) =>
        {
            this.ShowEffect();
        });
    }

    private void ShowEffect()
    {
        if (this.showEffectIng == true)
        {
            return;
        }
        this.showEffectIng = true;
        this.effectObj.gameObject.SetActive(true);
        // Cancels any earlier timer on the shared handle before a new one is scheduled on it.
        this.vpShowEffect.Cancel();
        vp_Timer.In(2.0f, delegate ()
        {
            this.showEffectIng = false;
            this.effectObj.gameObject.SetActive(false);
        }, this.vpShowEffect);
    }
}
