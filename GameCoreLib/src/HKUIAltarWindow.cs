/*
 * Lists the three altars as buttons, each with a red dot taken from HKDestinyDataManager. A click
 * either closes this window or opens the destiny window set to that altar's type. Awake wires all
 * four buttons to one handler, OnBtnClick, which tells them apart by UIButton.current. RefershData
 * reruns the three checks and runs on every open, so the dots are fresh each time the hall is
 * shown.
 */
using UnityEngine;
using GameCoreLib;

/// <summary>
/// The altar hall: one entry per altar (equipment, wing, mercenary) with its red dot; an entry
/// opens that altar's draw window. The altars refresh it when they close (RefershData).
/// </summary>
[HKUITypeDefine(WindowType = HKUIDefine.WindowType.AltarWindow, LayerType = WindowLayerType.ModalWindow)]
public class HKUIAltarWindow : HKUIWindowBase
{
    public UIButton backBtn;
    public UIButton btnEquipAltar;
    public UIButton btnWingAltar;
    public UIButton btnMercenAltar;

    void Awake()
    {
        // Any button left unassigned is skipped, so the window still works with fewer entries;
        // that button simply never reaches OnBtnClick.
        if (backBtn != null) EventDelegate.Add(backBtn.onClick, OnBtnClick);
        if (btnEquipAltar != null) EventDelegate.Add(btnEquipAltar.onClick, OnBtnClick);
        if (btnWingAltar != null) EventDelegate.Add(btnWingAltar.onClick, OnBtnClick);
        if (btnMercenAltar != null) EventDelegate.Add(btnMercenAltar.onClick, OnBtnClick);
    }

    public override void OnOpen()
    {
        base.OnOpen();
        RefershData();
    }

    /// <summary>
    /// Brings the altars' red dots up to date.
    /// </summary>
    public void RefershData()
    {
        HKDestinyDataManager destiny = HKSingletonMonoBehaviour<HKDestinyDataManager>.GetInstance();
        // Each altar has its own check on the manager, and a true result shows that button's red
        // dot.
        SetTips(btnEquipAltar, destiny.VerifyRecruitTips());
        SetTips(btnWingAltar, destiny.WVerifyRecruitTips());
        SetTips(btnMercenAltar, destiny.MVerifyRecruitTips());
    }

    private static void SetTips(UIButton _btn, bool _show)
    {
        if (_btn == null) return;
        // The red dot is driven through the HKUIButton on the same object; a button without that
        // component gets no dot and raises no error.
        HKUIButton hkBtn = _btn.GetComponent<HKUIButton>();
        if (hkBtn != null)
        {
            hkBtn.IsShowTips = _show;
        }
    }

    void OnBtnClick()
    {
        // UIButton.current is the button whose click is being handled, which is how one handler
        // serves all four buttons.
        UIButton btn = UIButton.current;
        if (btn == backBtn)
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.AltarWindow, true);
        }
        else if (btn == btnEquipAltar)
        {
            OpenAltar(HKCustomDefine.祭坛类型.装备祭坛);
        }
        else if (btn == btnWingAltar)
        {
            OpenAltar(HKCustomDefine.祭坛类型.幻翼祭坛);
        }
        else if (btn == btnMercenAltar)
        {
            OpenAltar(HKCustomDefine.祭坛类型.佣兵祭坛);
        }
    }

    private void OpenAltar(HKCustomDefine.祭坛类型 _jitanType)
    {
        // OpenWindow may return null, or the object may lack HKDestinyWindow; in either case
        // SetData is skipped.
        GameObject go = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.DestinyWindow);
        if (null != go)
        {
            HKDestinyWindow win = go.GetComponent<HKDestinyWindow>();
            if (null != win)
            {
                win.SetData(_jitanType);
            }
        }
    }
}
