/*
 * Plays a timed level-up popup on top of other windows. It shows the hero's new and previous level
 * and signals an experience change. After 0.5 seconds it spawns two level-up effects on the hero
 * and plays a sound. At 1.5 seconds it reveals the content and replays its particle system, and at
 * 3 seconds it closes itself. Closing hides the content again, runs the bath holy light upgrade
 * entry, and shows any waiting module popup.
 */
using CatLib;
using GameCoreLib;
using ElnoDex;
using UnityEngine;

[HKUITypeDefineAttribute(WindowType = HKUIDefine.WindowType.PlayerLevelUpgrade, LayerType = GameCoreLib.WindowLayerType.Tips)]
public class HkPlayerLevelUpgradeWindow : HKUIWindowBase
{
    public UILabel l_Lv;
    public UILabel l_OldLv;
    public ParticleSystem f_Sj;
    public GameObject m_win;
    public GameObject g_Content;

    void Start()
    {
        // Content starts hidden so it appears only at the 1.5 second step.
        g_Content.SetActive(false);
    }

    public override void OnOpen()
    {
        base.OnOpen();
        l_Lv.text = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.level.ToString();
        l_OldLv.text = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.last_level.ToString();

        App.Make<IEventComponent>().SendGlobleEvent(HKDispatcherEventDefine.CurrExpChange, null);

        g_Content.SetActive(false);

        // All three delayed actions are scheduled together at open, so their 0.5, 1.5 and 3 second
        // delays are all measured from the same moment.
        HKSingletonMonoBehaviour<HKToolsUtil>.GetInstance().DelayExecute(0.5f, () =>
        {
            var effectData = new HKEffectDataBase { path = "FX/CH/COM/FX_CH_Com_Shengji", effectBindPosType = EffectBindPosType.None };
            var effect = HKSingletonMonoBehaviour<HKEffectManager>.GetInstance().HKExecuteEffect(effectData, ((Component)HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero).gameObject.gameObject);

            effectData = new HKEffectDataBase { path = "FX/CH/COM/FX_CH_Com_Shengji_New", effectBindPosType = EffectBindPosType.None };
            HKSingletonMonoBehaviour<HKEffectManager>.GetInstance().HKExecuteEffect(effectData, ((Component)HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero).gameObject.gameObject);

            HKAudio.Play("power_up_06", 1f);
        });
        
        HKSingletonMonoBehaviour<HKToolsUtil>.GetInstance().DelayExecute(1.5f, () =>
        {
            g_Content.SetActive(true);
            // Stop before Play restarts the burst from the beginning even if it is still playing
            // from an earlier open.
            f_Sj.Stop();
            f_Sj.Play();
        });

        HKSingletonMonoBehaviour<HKToolsUtil>.GetInstance().DelayExecute(3f, () =>
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.PlayerLevelUpgrade, true);
        });
    }

    void OnTweenComplete()
    {
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.PlayerLevelUpgrade, true);
    }

    public override void OnClose()
    {
        base.OnClose();
        // Hiding here means a reopened popup starts with its content invisible again.
        g_Content.SetActive(false);
        HKBathHolyLightEnterEvent.UpgradeEnterBathHoly();
        // The unlock popup of a module this level rise opened waited for this popup to go.
        HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().ShowWaitModule();
    }
}
