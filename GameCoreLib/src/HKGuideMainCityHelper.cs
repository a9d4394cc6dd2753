using UnityEngine;

/// <summary>
/// Answers, for the main-city modules, whether their newbie guide is the one running now
/// (HKGuideManager.m_currentSeq), so the module can take the guided path (e.g. skip a dialog).
/// The code holds no guide ids for these modules, so each id is a field that starts at -1
/// (none): until it is set, the module is never taken as guided.
/// </summary>
public class HKGuideMainCityHelper : HKSingletonMonoBehaviour<HKGuideMainCityHelper>
{
    /// <summary>
    /// 天梯(ladder)指引的 id
    /// </summary>
    public int m_tianTiGuideId = -1;
    /// <summary>
    /// 猎杀(hunt kill)指引的 id
    /// </summary>
    public int m_lieShaGuideId = -1;
    /// <summary>
    /// 双生(soul weaken)指引的 id
    /// </summary>
    public int m_shuangShengGuideId = -1;

    /// <summary>
    /// True when no guide runs now, so a module may start its own.
    /// </summary>
    public bool CanGuide()
    {
        return HKSingletonMonoBehaviour<HKGuideManager>.GetInstance().m_currentSeq == -1;
    }

    public bool GuideTianTi()
    {
        return IsRunning(m_tianTiGuideId);
    }

    public bool GuideOfLieSha()
    {
        return IsRunning(m_lieShaGuideId);
    }

    public bool GuideShuangSheng()
    {
        return IsRunning(m_shuangShengGuideId);
    }

    private bool IsRunning(int _guideId)
    {
        return _guideId != -1 && HKSingletonMonoBehaviour<HKGuideManager>.GetInstance().m_currentSeq == _guideId;
    }
}
