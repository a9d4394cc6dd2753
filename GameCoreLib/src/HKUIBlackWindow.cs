using UnityEngine;

/// <summary>
/// The black screen faded over a scene change in the game. It is the resource-check black window
/// (one shared instance, the last one enabled), with one more way to run a timed fade.
/// </summary>
public class HKUIBlackWindow : HKResCheckBlackWindow
{
    /// <summary>
    /// A timed fade as SetBlackWindow(_time, _isBlack); with _closeJoyPanel false it leaves the
    /// joystick panel as it is. (The callers give no name for the third flag; this is a guess.)
    /// </summary>
    public static void SetBlackWindow(float _time, bool _isBlack, bool _closeJoyPanel)
    {
        if (_closeJoyPanel)
        {
            SetBlackWindow(_time, _isBlack);
            return;
        }
        HKResCheckBlackWindow window = GetInstance();
        if (null == window)
        {
            return;
        }
        UISprite blackSprite = window.GetComponentInChildren<UISprite>();
        if (null != blackSprite)
        {
            blackSprite.color = _isBlack ? (Color)new Color32(1, 1, 1, 0) : Color.white;
        }
        OpenBlackWindow();
        HKToolsUtil.GetInstance().DelayExecute(_time, () =>
        {
            CloseBlackWindow();
        });
    }
}
