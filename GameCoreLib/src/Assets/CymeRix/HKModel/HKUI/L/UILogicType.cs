namespace Assets.CymeRix.HKModel.HKUI.L
{
    /// <summary>
    /// The kinds of UI logic a button can run. The first commit names no member of it.
    /// </summary>
    public enum UILogicType
    {
    }
}
