/// <summary>
/// A UI part the guide can point at: the guide manager tells it when a guide step on it starts and
/// when the guide is cleared.
/// </summary>
public interface HKGuideCommpant
{
    void GuideProgress(HKGuideBaseData _baseData);

    void GuideClear();
}
