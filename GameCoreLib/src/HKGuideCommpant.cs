/// <summary>
/// A UI part the guide can point at: the guide manager tells it when a guide step on it starts and
/// when the guide is cleared. Most guided windows declare both members; a window that only
/// registers itself (HKUIWingWindow, HKUIQueRomitInfoWindow declare neither) takes no step, so the
/// interface gives both a body that does nothing.
/// </summary>
public interface HKGuideCommpant
{
    void GuideProgress(HKGuideBaseData _baseData)
    {
    }

    void GuideClear()
    {
    }
}
