/*
 * Answers questions about the current scene by comparing the runtime scene name with fixed scene
 * names.
 */
namespace GameCoreLib
{
    using CatLib;
    using GameCoreLib;
    using ElnoDex;

    public class AppSceneCheckComponent : AComponent
    {
        /// <summary>
        /// 是否是主城场景
        /// </summary>
        /// <returns></returns>
        public bool InCity()
        {
            if (CommonTools.IsInMainCity())
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 是否是PVP场景
        /// </summary>
        /// <returns></returns>
        public bool IsInPvpScene()
        {
            // The 1V1 test scene and the arena scene count as PvP only when their robot flag is
            // false, so a robot match in either scene returns false.
            if (HKToolsUtil.GetCurrentSceneNameByRuntime() == "HKScene_1V1Test" && !HKScene_1V1Test.isRobot)
            {
                return true;
            }
            if (HKToolsUtil.GetCurrentSceneNameByRuntime() == "HKScene_LeiTaiSai" && !HKScene_LaiTaiSai.isRobot)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 是否是PVP场景
        /// </summary>
        /// <returns></returns>
        public bool IsInPvpScene(string _sceneName)
        {
            // This overload checks the name alone and ignores the robot flags, so it returns true
            // for both scenes even during robot matches.
            if (_sceneName == "HKScene_1V1Test")
            {
                return true;
            }
            if (_sceneName == "HKScene_LeiTaiSai")
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 是否是单人场景
        /// </summary>
        /// <returns></returns>
        public bool IsInSignleInstance()
        {
            // The substring test leaves out the first letter, so it matches both "Instance" and
            // "instance"; for example, a scene named HKScene_Instance01 returns true.
            return HKToolsUtil.GetCurrentSceneNameByRuntime().Contains("nstance");
        }

        /// <summary>
        /// 是否是公会boss副本
        /// </summary>
        /// <returns></returns>
        public bool IsInGuildBossScene()
        {
            if(HKToolsUtil.GetCurrentSceneNameByRuntime() == "HKScene_GuildBoss")
            {
                return true;
            }
            return false;
        }
    }
}
