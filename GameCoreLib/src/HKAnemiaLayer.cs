/*
 * Drives a pulsing blood-overlay sprite from the hero's health fraction. Each ShowPingPongEffect
 * call divides HP by hp_max, picks a band (exactly zero, up to 0.1, up to 0.3, up to 0.5) and
 * reconfigures the tween only when the band differs from the one remembered in breath_rate. Above
 * 0.5 the tween keeps its last setting.
 */
using UnityEngine;
using XLua;

[Hotfix]
public class HKAnemiaLayer : MonoBehaviour
{
    public UISprite bloodSp;
    public TweenAlpha tween;
    float HpDev;
    HKSpriteData heroData;

    public float rate1;
    public float rate3;
    public float rate5;

    public int breath_rate;

    // Use this for initialization
    void Start()
    {
        heroData = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data;
    }

    void OnDisable()
    {
        // -1 matches no band, so the next ShowPingPongEffect call applies its settings again.
        breath_rate = -1;
        tween.enabled = false;
    }

    public void ShowPingPongEffect()
    {
        if (heroData == null)
        {
            heroData = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data;
        }

        // The float cast avoids integer division: HP 25 of hp_max 100 gives 0.25, which falls in
        // the 0.3 band and uses rate3.
        HpDev = (float)heroData.HP / heroData.hp_max;

        // At zero health the overlay stays fully opaque with the tween stopped instead of pulsing.
        if (0.0f == HpDev)
        {
            if (breath_rate != 0)
            {
                breath_rate = 0;
                bloodSp.alpha = 1.0f;
                tween.enabled = false;
            }
        }
        else if(HpDev <= 0.1f)
        {
            if (breath_rate != 1)
            {
                breath_rate = 1;
                tween.enabled = true;
                tween.duration = this.rate1;
            }
        }
        else if(HpDev <= 0.3f)
        {
            if (breath_rate != 3)
            {
                breath_rate = 3;
                tween.enabled = true;
                tween.duration = this.rate3;
            }
        }
        else if(HpDev <= 0.5f)
        {
            if (breath_rate != 5)
            {
                breath_rate = 5;
                tween.enabled = true;
                tween.duration = this.rate5;
            }
        }
    }
}
