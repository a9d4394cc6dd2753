using VelbeLio;

/// <summary>
/// 进入游戏返回: the hero's record and the scene it enters. The record becomes the hero's sprite
/// data (HKSpriteManager.HeroEnterMap takes it by heroId), the login windows close and the scene
/// loads; its state places the hero. The modules the hero's level has opened leave the function preview.
/// Field order guessed: the role as C100003_RoleListBack.ReadRole reads it, then the scene's name.
/// </summary>
public class C100006_JoinGameBack
{
    public static void parseData()
    {
        HKHeroData data = C100003_RoleListBack.ReadRole();
        string sceneName = HKNetWorkMessageBack.ReadString();
        HKSpriteManager.heroId = data.id;
        HKSingletonMonoBehaviour<HKSpriteDataManager>.GetInstance().AddSpirteData(data);
        HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().OpenedAtJoin(data.level);
        HKSingletonMonoBehaviour<HKWaittingWindowTools>.GetInstance().closeWaittingWindow();
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.SelectRole, true);
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.CreateHeroWindow, true);
        HKSingletonMonoBehaviour<HKSampleHeartSendManager>.GetInstance().StartSendHeart();
        // The connection watch: a lost link is reported from now on (the reconnect prompt).
        HKSingletonMonoBehaviour<HKHeartPackageSendToServer>.GetInstance().Init();
        HKSingletonMonoBehaviour<HKLoadSceneManager>.GetInstance().LoadSceneAsyncByName(sceneName);
    }
}
