/// <summary>
/// A piece of loading work done over frames: Update is called each frame until it reports
/// FrameState.Finish.
/// </summary>
internal abstract class FrameTask
{
    public string path;
    public string tag;

    public abstract FrameState Update();
}
