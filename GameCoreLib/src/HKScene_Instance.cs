using System;

/// <summary>
/// State of a stage's scene (HKScene_GameInstance): loading ends as soon as it is entered. The
/// hero's death in the stage is counted and offers the reborn window (whose revive,
/// C101109_InstanceReBorn_Back, closes it again), until the stage is left.
/// </summary>
public class HKScene_Instance : HKSceneStateBaseModel
{
    public override void EnterScene(string _nextName = null, Action _loadEndEvent = null)
    {
        base.EnterScene(_nextName, _loadEndEvent);
        // As the world boss scene does (HKScene_ShenyunZhidi): the death handler on the hero's
        // behaviour, which the hero is given when it has none.
        HKHeroL hero = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero;
        if (null == hero.Behavior)
        {
            hero.Behavior = new HKAi_Behavior(hero);
        }
        hero.Behavior.DeadActions.Add(HeroDead);
        if (_loadEndEvent != null)
        {
            _loadEndEvent();
        }
    }

    public override void ExitScene()
    {
        HKHeroL hero = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero;
        if (null != hero && null != hero.Behavior)
        {
            hero.Behavior.DeadActions.Remove(HeroDead);
        }
        base.ExitScene();
    }

    /// <summary>
    /// The reborn window reads the stage's death count (a revive is offered on the first death).
    /// </summary>
    private void HeroDead()
    {
        if (null != HKGuanQiaPlay.Instance.data)
        {
            HKGuanQiaPlay.Instance.data.HeroDeathNum++;
        }
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.RebornWindow);
    }
}
