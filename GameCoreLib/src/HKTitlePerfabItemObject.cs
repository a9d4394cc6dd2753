/*
 * Draws one title's icon with optional back and front particle effects, looked up by title id and
 * scaled uniformly. An id with no table row hides the whole object.
 */
using UnityEngine;

public class HKTitlePerfabItemObject : MonoBehaviour
{
    public UISprite m_iconSprite;
    public HKUIParticleComponent m_backEffect;
    public HKUIParticleComponent m_frontEffect;

    public void SetTitlePerfab(int _titleId, float _scale)
    {
        table_title_name_data titleData = DataBaseManager<HKTitleDataManager, table_title_name_data>.GetInstance().GetTitleModelById(_titleId);
        if (titleData == null)
        {
            gameObject.SetActive(false);
        }
        else
        {
            gameObject.SetActive(true);
            // Sets a free aspect ratio before the image is set, so the widget's width and height
            // are not locked to each other.
            m_iconSprite.keepAspectRatio = UIWidget.AspectRatioSource.Free;
            HKIconManager.SetImage(m_iconSprite, HKAtlasDefine.Title_ICON_N, titleData.title_icon, true);
            if (!string.IsNullOrEmpty(titleData.effect_backname))
            {
                m_backEffect.gameObject.SetActive(true);
                // Effect paths are built as "FX/UI/" plus the table name. Only the back effect is
                // moved, to the position the table row gives.
                m_backEffect.ShowEffect("FX/UI/" + titleData.effect_backname, true);
                m_backEffect.transform.localPosition = titleData.GetEffectPosition();
            }
            else
            {
                m_backEffect.ShowEffect(string.Empty, false);
                m_backEffect.gameObject.SetActive(false);
            }
            if (!string.IsNullOrEmpty(titleData.effect_frontname))
            {
                m_frontEffect.gameObject.SetActive(true);
                m_frontEffect.ShowEffect("FX/UI/" + titleData.effect_frontname, true);
            }
            else
            {
                m_frontEffect.ShowEffect(string.Empty, false);
                m_frontEffect.gameObject.SetActive(false);
            }
            // The z scale stays at 1, so only the on-screen size changes. For example, list rows
            // pass 0.7.
            gameObject.transform.localScale = new Vector3(_scale, _scale, 1f);
        }
    }
}
