using System;
using UnityEngine;

/// <summary>
/// The chest-opening animation of the altar windows: Open shows the gold or diamond chest, and
/// after openDuration seconds hides itself and runs the action it was given (the altar sends the
/// draw request from there). The timer handle lets the window cancel a pending open.
/// </summary>
public class HKDestinyChestOpenUI : MonoBehaviour
{
    /// <summary>
    /// The gold chest and the diamond chest; one shows per opening.
    /// </summary>
    public GameObject goldChestGo;
    public GameObject diamondChestGo;
    public ParticleSystem openPar;

    /// <summary>
    /// Seconds the animation plays before the action runs.
    /// </summary>
    public float openDuration = 1f;

    public vp_Timer.Handle timer = new vp_Timer.Handle();

    /// <summary>
    /// The chest shown by the last Open.
    /// </summary>
    public HKCustomDefine.宝箱类型 chestType;

    private Action openAction;

    public void Open(HKCustomDefine.宝箱类型 _type, Action _action)
    {
        chestType = _type;
        openAction = _action;
        bool isGold = _type == HKCustomDefine.宝箱类型.金 || _type == HKCustomDefine.宝箱类型.金币宝箱;
        gameObject.SetActive(true);
        if (goldChestGo != null)
        {
            goldChestGo.SetActive(isGold);
        }
        if (diamondChestGo != null)
        {
            diamondChestGo.SetActive(!isGold);
        }
        if (openPar != null)
        {
            openPar.gameObject.SetActive(false);
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(openPar, true, false);
        }
        if (timer == null)
        {
            timer = new vp_Timer.Handle();
        }
        timer.Cancel();
        vp_Timer.In(openDuration, OnOpenEnd, timer);
    }

    /// <summary>
    /// Hides the chest first, so the draw result that the action brings back is not skipped as
    /// arriving while the chest still shows.
    /// </summary>
    void OnOpenEnd()
    {
        gameObject.SetActive(false);
        Action action = openAction;
        openAction = null;
        if (action != null)
        {
            action();
        }
    }
}
