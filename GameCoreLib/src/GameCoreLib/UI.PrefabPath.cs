namespace GameCoreLib
{
    public partial class UI
    {
        /// <summary>
        /// The folder and name of a window's prefab as the window path table gives them.
        /// </summary>
        partial void FindPrefabPath(HKUIDefine.WindowType _type, ref string _folder, ref string _name)
        {
            WindowModel model = HKSingletonMonoBehaviour<HKUIWindowDataManager>.GetInstance().getModelByType(_type);
            if (null != model && !string.IsNullOrEmpty(model.Path))
            {
                int slash = model.Path.LastIndexOf('/');
                _folder = slash > 0 ? model.Path.Substring(0, slash) : string.Empty;
                _name = model.Path.Substring(slash + 1);
            }
        }
    }
}
