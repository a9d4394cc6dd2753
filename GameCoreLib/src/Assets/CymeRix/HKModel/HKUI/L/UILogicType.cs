namespace Assets.CymeRix.HKModel.HKUI.L
{
    /// <summary>
    /// The kinds of UI logic a button can run. Nothing names a member of it.
    /// </summary>
    public enum UILogicType
    {
    }
}
