/// <summary>
/// What a FrameTask's Update reports: done, started a slow step (the rest of the frame's work
/// should wait), or nothing done this frame.
/// </summary>
public enum FrameState
{
    Nothing,
    Slow,
    Finish,
}
