/// <summary>
/// Holds shared path settings: a file suffix that defaults on first read and can be overwritten,
/// the packaged assets URL under the app data path, and a local path.
/// </summary>
public class GameResources
{
    private static string _fileSuff;
    public static string fileSuff
    {
        get
        {
            if (_fileSuff == null)
            {
                _fileSuff = ".a_el";
            }
            return _fileSuff;
        }
        set
        {
            _fileSuff = value;
        }
    }

    public readonly static string PathURL = UnityEngine.Application.dataPath + "!/assets/";

    public readonly static string LocalPathURL = HKFileHelper.GetLocalPath() + "//";
}
