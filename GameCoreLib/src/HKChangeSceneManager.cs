/*
 * Caches several costly scene-type checks, one bool per check, keyed by the scene name that was
 * current when it was computed. Each property reruns its check only when Main.currentSceneName
 * differs from its stored name, so repeated reads within one scene cost just a string comparison.
 */
using CatLib;
using GameCoreLib;

public class HKChangeSceneManager : HKSingletonMonoBehaviour<HKChangeSceneManager>
{
    #region IN MORE PVP SHOW INJUED NUM

    /// <summary>
    /// Scene name the flag below was computed for; it starts null, so if Main.currentSceneName is
    /// also null on the first read, the check is skipped and false is returned.
    /// </summary>
    string verifyIsInMorePVPShowInjuredNum;
    bool isInMorePVPShowInjuredNum;
    /// <summary>
    /// 是否处在“更多PVP－玩家受伤人数”场景，相当耗时操作
    /// </summary>
    public bool IsInMorePVPShowInjuredNum
    {
        get
        {
            // Moving between scenes reruns the check once per change, e.g. scenes A, B, A give
            // three evaluations.
            if (verifyIsInMorePVPShowInjuredNum != Main.currentSceneName)
            {
                verifyIsInMorePVPShowInjuredNum = Main.currentSceneName;
                // The name is stored before the check runs, so if the check throws, later reads in
                // the same scene return the old flag without retrying.
                isInMorePVPShowInjuredNum = CommonTools.IsInMorePVPShowInjuredNum();
            }
            return isInMorePVPShowInjuredNum;
        }
    }

    #endregion

    #region IN MORE PVP
    string verifyIsInMorePVP;
    bool isInMorePVP;
    /// <summary>
    /// 是否处在“更多PVP”场景，相当耗时操作
    /// </summary>
    public bool IsInMorePVP
    {
        get
        {
            if (verifyIsInMorePVP != Main.currentSceneName)
            {
                verifyIsInMorePVP = Main.currentSceneName;
                isInMorePVP = CommonTools.IsInMorePVP();
            }
            return isInMorePVP;
        }
    }

    #endregion

    #region IN AUTO FIGHT SCENE NO PVE
    string verifyIsInAutoFightSceneNoPVE;
    bool isInAutoFightSceneNoPVE;
    /// <summary>
    /// 是否处在“自动战斗-非PVE”中，相当耗时操作
    /// </summary>
    public bool IsInAutoFightSceneNoPVE
    {
        get
        {
            if (verifyIsInAutoFightSceneNoPVE != Main.currentSceneName)
            {
                verifyIsInAutoFightSceneNoPVE = Main.currentSceneName;
                isInAutoFightSceneNoPVE = CommonTools.IsInAutoFightSceneNoPVE();
            }
            return isInAutoFightSceneNoPVE;
        }
    }

    #endregion

    #region IN SIGNLE INSTANCE
    string verifyIsInSignleInstance;
    bool isInSignleInstance;
    /// <summary>
    /// 是否处在“单人游戏关卡”中，相当耗时操作
    /// </summary>
    public bool IsInSignleInstance
    {
        get
        {
            if (verifyIsInSignleInstance != Main.currentSceneName)
            {
                verifyIsInSignleInstance = Main.currentSceneName;
                // This check resolves MainScene through the CatLib container and asks its
                // AppSceneCheckComponent instead of calling CommonTools.
                isInSignleInstance = App.Make<MainScene>().GetComponent<AppSceneCheckComponent>().IsInSignleInstance();
            }
            return isInSignleInstance;
        }
    }

    #endregion

    #region IN AUTO FIGHT SCENE
    string verifyIsInAutoFightScene;
    bool isInAutoFightScene;
    /// <summary>
    /// 是否处在“自动战斗”中，相当耗时操作
    /// </summary>
    public bool IsInAutoFightScene
    {
        get
        {
            if (verifyIsInAutoFightScene != Main.currentSceneName)
            {
                verifyIsInAutoFightScene = Main.currentSceneName;
                isInAutoFightScene = CommonTools.IsInAutoFightScene();
            }
            return isInAutoFightScene;
        }
    }

    #endregion

    #region IN MAIN CITY
    string verifyIsInMainCity;
    bool isInMainCity;
    /// <summary>
    /// 是否处在“主城”中，相当耗时操作
    /// </summary>
    public bool IsInMainCity
    {
        get
        {
            if (verifyIsInMainCity != Main.currentSceneName)
            {
                verifyIsInMainCity = Main.currentSceneName;
                isInMainCity = CommonTools.IsInMainCity();
            }
            return isInMainCity;
        }
    }

    #endregion

}
