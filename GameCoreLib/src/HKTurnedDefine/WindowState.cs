namespace HKTurnedDefine
{
    /// <summary>
    /// 变身按钮的状态: locked until the form is opened.
    /// </summary>
    public enum WindowState
    {
        Lock,
        Normal,
    }
}
