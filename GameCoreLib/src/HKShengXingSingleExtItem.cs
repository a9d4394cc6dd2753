/*
 * Renders one milestone row of extension properties: SetData writes the star level and each
 * property tinted by activation state, ShowEffect starts a ping-pong alpha flash and OnDisable
 * stops it.
 */
using UnityEngine;
using GameCoreLib;
using CatLib;
using System.Collections.Generic;

public class HKShengXingSingleExtItem : MonoBehaviour
{

    public UILabel starLabel;
    public List<UILabel> attrLabelList;

    public UISprite effectSp;

    public table_equip_postion_shengxing model;

    /// <summary>
    /// Properties beyond the label count are dropped, and labels beyond the property count are
    /// blanked so a reused row shows no stale text. Each call also hides the effect sprite.
    /// </summary>
    public void SetData(table_equip_postion_shengxing _model, bool _activate)
    {
        effectSp.gameObject.SetActive(false);
        model = _model;

        // 1ECD9B 激活色   // 4A5C87 未激活
        string color = !_activate ? HKFontColorDefine.H_4A5C87 : HKFontColorDefine.H_1ECD9B;

        starLabel.text = string.Format("{0}     Activate", _model.level);
        var attrList = _model.extProperty;

        for (int i = 0; i < attrList.Count; i++)
        {
            if (i < attrLabelList.Count)
            {
                var p = attrList [i];
                var pType = HKSpritePropertyDefine.GetPropertyType(p.propertyKey);

                attrLabelList [i].text = "[" + color + "]" + pType.keyname + "+" + p.strValue + "[-]";
            }
        }
        if (attrList.Count < attrLabelList.Count)
        {
            for (int i = attrList.Count; i < attrLabelList.Count; i++)
            {
                attrLabelList [i].text = string.Empty;
            }
        }
    }

    public void ShowEffect()
    {
        effectSp.gameObject.SetActive(true);

        TweenAlpha ta = TweenAlpha.Begin(effectSp.gameObject, 1f, 0.4f);
        ta.delay = 0.3f;
        ta.style = UITweener.Style.PingPong;
    }

    /// <summary>
    /// Disabling the tween keeps the ping-pong flash from running while the row is inactive.
    /// </summary>
    void OnDisable()
    {
        TweenAlpha ta = effectSp.GetComponent<TweenAlpha>();
        if (ta != null)
        {
            ta.enabled = false;
        }
    }
}
