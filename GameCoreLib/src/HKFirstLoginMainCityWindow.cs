/*
 * Shows a one-time full-screen welcome panel when the player first reaches the main city, and
 * closes it on the enter button or after a countdown. OnOpen loads the background and glow effect,
 * starts the AutoClose coroutine and stores a per-hero PlayerPrefs marker. OnClose stops the
 * coroutine so a pending countdown cannot close the window a second time.
 */
using System.Collections;
using System.Collections.Generic;
using GameCoreLib;
using UnityEngine;

[HKUITypeDefineAttribute(WindowType = HKUIDefine.WindowType.FirstLoginMainCityWindow, LayerType = WindowLayerType.PrimaryWindow)]
public class HKFirstLoginMainCityWindow : HKUIWindowBase
{
    public UITexture m_backGround;
    public GameObject m_enterObjectButton;
    public UILabel m_label;
    public HKUIParticleComponent m_cangetRewardFx;

    private int m_countDownTime = 5;
    
    private void Start()
    {
        UIEventListener.Get(m_enterObjectButton).onClick += EnterMainCity;
    }

    private void EnterMainCity(GameObject _gameObject)
    {
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.FirstLoginMainCityWindow, true);
    }

    private IEnumerator AutoClose()
    {
        // Counts down from m_countDownTime once per second. With 5 the label reads 5, then 4, 3,
        // 2, 1 and finally 0 after five seconds, and only then does the window close.
        m_label.text = HKI18NDefine.Translate_181.Replace("{0}", m_countDownTime.ToString());
        int tmpCount = m_countDownTime;
        int  tmp = m_countDownTime;
        while (tmp >= 1)
        {                   
            yield return new WaitForSeconds(1.0f);
            tmpCount--;
            m_label.text = HKI18NDefine.Translate_181.Replace("{0}", tmpCount.ToString());
            tmp--;
        }

        EnterMainCity(null);
    }

    public override void OnOpen()
    {
        base.OnOpen();

        string textureName = string.Empty;       
           
        textureName = "DC_UI_Pics_1stLogin";
            
        m_backGround.mainTexture = (HKResLoad.GetInstance().Load(textureName, true, AssetBundleType.Texture, @"HKAtlas_N/Pics/FirstLogin", false) as Texture);      

        m_cangetRewardFx.ShowEffect("FX/UI/FX_UI_ZB_Shaoguang_Chang", true);
        m_cangetRewardFx.transform.localScale = new Vector3(1.5f, 1.5f, 0);
        m_cangetRewardFx.transform.localPosition = new Vector3(-55, 11.5f, 0);

        // The coroutine is started by its name, so renaming AutoClose would silently stop the
        // countdown.
        StartCoroutine(@"AutoClose");

        //记下这次显示了
        PlayerPrefs.SetString(HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.id + @"ShowFirstLoginMainCity", @"ShowFirstLoginMainCity");
    }

    public override void OnClose()
    {
        StopAllCoroutines();

        m_cangetRewardFx.ShowEffect(string.Empty, false);

        base.OnClose();
        
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
    }
}
