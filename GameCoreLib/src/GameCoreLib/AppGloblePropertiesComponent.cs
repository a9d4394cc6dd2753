/*
 * Holds the user account string as a plain get/set property with no checks.
 */
namespace GameCoreLib
{
    using CatLib;
    using ElnoDex;

    public class AppGloblePropertiesComponent : AComponent
    {
        private string userAccount;

        public string UserAccount { get { return userAccount;} set{ userAccount = value;} }
    }
}
