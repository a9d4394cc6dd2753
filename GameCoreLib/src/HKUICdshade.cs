/*
 * A UITweener whose per-frame update does nothing; ClearUICd empties the cooldown sprite's fill
 * when one is assigned.
 */
using UnityEngine;

public class HKUICdshade : UITweener
{
    public UISprite cdShader;
    private HKButtonTweenScale tweenControler;
    private bool isSet = false;

    public void ClearUICd()
    {
        if (cdShader != null)
        {
            cdShader.fillAmount = 0;
        }
    }

    protected override void OnUpdate(float factor, bool isFinished)
    {
    }
}
