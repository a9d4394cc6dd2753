namespace CymeRix.HKModel
{
    /// <summary>
    /// A scene's information; the Lua hotfix bridge hands out its items.
    /// </summary>
    public class HKSceneInfo
    {
        /// <summary>
        /// One item of a scene's information.
        /// </summary>
        public class HKSceneInfoItem
        {
        }
    }
}
