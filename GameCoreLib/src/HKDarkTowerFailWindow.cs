/*
 * Shows a modal defeat window for the tower battles and decides where the player goes next. OnOpen
 * closes the battle HUD windows in either tower mode, clears the hero's buffs, stops monster AI,
 * plays the defeat sound and lowers background music volume; OnClose sets the time scale and
 * monster AI back. The go-back button resets the time scale and broadcasts event 1123 with the
 * window to return to. The try-again button re-requests tower entry and closes this window. In the
 * land-of-god scene both buttons are hidden and the LandOfGod object is shown, so the CloseGo
 * click is the way out.
 */
using UnityEngine;

[GameCoreLib.HKUITypeDefine(WindowType=HKUIDefine.WindowType.DarkTowerFailWindow, LayerType=GameCoreLib.WindowLayerType.ModalWindow)]
public class HKDarkTowerFailWindow : HKUIWindowBase
{
    public UIButton m_gobackButton;
    public UIButton m_tryAgainButton;

    public GameObject LandOfGod;

    public GameObject CloseGo;
    private void Awake()
    {
        // Handlers are wired once per instance, so m_gobackButton, m_tryAgainButton and CloseGo
        // must be assigned in the prefab or Awake throws.
        EventDelegate.Add(this.m_gobackButton.onClick, new EventDelegate.Callback(this.GoBackMainCity));
        EventDelegate.Add(this.m_tryAgainButton.onClick, new EventDelegate.Callback(this.TryAgain));

        // Assigning onClick replaces any delegate already on this listener instead of adding to
        // it.
        UIEventListener.Get(CloseGo.gameObject).onClick = Close;
    }

    private void GoBackMainCity()
    {
        // Resets the time scale to 1 so the game runs at normal speed, whatever value it had while
        // this window was up.
        Time.timeScale = 1f;
        HKUIDefine.WindowType backWindow = HKUIDefine.WindowType.None;
        if (CommonTools.IsInLianyuZhita())
        {
            backWindow = HKUIDefine.WindowType.DarkTowerWindow;
        }
        else if (CommonTools.IsInLianyuZhita_02())
        {
            backWindow = HKUIDefine.WindowType.DarkTowerTwoWindow;
        }
        // Outside both tower modes backWindow stays None, so the event carries null. In the
        // IsInLianyuZhita_02 mode it carries a boxed DarkTowerTwoWindow instead.
        object eventArg = null;
        if (backWindow != HKUIDefine.WindowType.None)
        {
            eventArg = backWindow;
        }
        HKEventSystem.getInstance().broadcastEvent(1123, eventArg);
    }

    private void TryAgain()
    {
        Time.timeScale = 1f;

        // Outside both tower modes the button only restores the time scale, and the window stays
        // open.
        if (CommonTools.IsInLianyuZhita() || CommonTools.IsInLianyuZhita_02())
        {
            // Sends the manager's nowType and the current tower info's currentType, both cast to
            // byte, then closes this window.
            HKRequestManager.getInstance().RequestEnterTowerAgain(((byte)HKSingletonInst<HKDarkTowerManager>.GetInstance().nowType),
                (byte)HKSingletonInst<HKDarkTowerManager>.GetInstance().nowTowerInfo.currentType);

            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.DarkTowerFailWindow, true);
        }
    }

    public override void OnOpen()
    {
        base.OnOpen();
        if (CommonTools.IsInLianyuZhita() || CommonTools.IsInLianyuZhita_02())
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.MainHeroInfo, true);
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.FightButton, true);
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.AutoFightWindow, true);

            // The IsInLianyuZhita mode closes BianShenControlWindow, while the _02 mode closes the
            // element restraint window instead.
            if (CommonTools.IsInLianyuZhita())
            {
                HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.BianShenControlWindow, true);
            }
            else
            {
                CommonTools.CloseElementRestraintWindow();
            }
        }

        HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.SpriteBuff.RemoveAllBuff();//死亡时清楚所有buff

        // Monster AI stays off until OnClose turns it back on.
        HKAi_Behavior.MonsterAi = false;
        HKAudio.Play("Sound_UI_GuanQia_Defeated", 1f);

        var setting = CatLib.App.Make<GameCoreLib.GameSetting>();
        // Nothing in this class raises the volume again after this.
        setting.SetBGMVol_K(0.4f);

        if (CommonTools.IsInLandOfGodScene())
        {
            this.m_gobackButton.gameObject.SetActive(false);
            this.m_tryAgainButton.gameObject.SetActive(false);

            this.LandOfGod.SetActive(true);
        }
    }

    public override void OnClose()
    {
        base.OnClose();
        // Undoes the pause and AI stop from OnOpen, whichever button or path closed the window.
        Time.timeScale = 1f;
        HKAi_Behavior.MonsterAi = true;
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
    }

    private void Close(GameObject go)
    {
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.DarkTowerFailWindow, true);

        // After closing, broadcasts event 1123 with WorldBossWindow and clears isNormalEnter on
        // the land-of-god manager.
        HKEventSystem.getInstance().broadcastEvent(1123, HKUIDefine.WindowType.WorldBossWindow);
        HKSingletonInst<HKLandOfGodManager>.GetInstance().isNormalEnter = false;
    }
}
