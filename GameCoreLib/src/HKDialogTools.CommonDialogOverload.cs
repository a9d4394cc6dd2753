using System;

public partial class HKDialogTools
{
    /// <summary>
    /// The common dialog without a callback argument (the callback gets null).
    /// </summary>
    public void openCommonDialogWindow(Action<bool, object> action, string txt)
    {
        openCommonDialogWindow(action, txt, null);
    }
}
