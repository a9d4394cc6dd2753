/// <summary>
/// The views of the turned (transformation) window.
/// </summary>
public partial class HKTurnManager
{
    /// <summary>
    /// What the turned (transformation) window is showing.
    /// </summary>
    public enum WindowState
    {
        // Guess: the window's ordinary view, the default; only decompose is used by the code.
        Normal,
        decompose,
    }
}
