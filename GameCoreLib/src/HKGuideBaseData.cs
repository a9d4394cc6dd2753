/// <summary>
/// The guide step handed to a guided UI part.
/// </summary>
public class HKGuideBaseData
{
    /// <summary>
    /// The guide (sequence) id.
    /// </summary>
    public int sequence;
}
