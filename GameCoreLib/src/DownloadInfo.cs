/// <summary>
/// What the "rescheck_update_progress" event carries: how far the check/download/load has come
/// (0 to 1) and what it is doing.
/// </summary>
public class DownloadInfo
{
    public float progress;
    public string des;
}
