/*
 * A plant monster that starts a looping sound in place of the base birth audio. On death it plays
 * a death sound, stops the loop and removes itself through the sprite manager two seconds later;
 * the base Dead is not called.
 */
using UnityEngine;

/// <summary>
/// 植物怪怪物
/// </summary>
public class HKMonster_1456 : HKSpriteMonsterL
{
    #region private variables

    /// <summary>
    ///身上播放的空闲循环音频
    /// </summary>
    private AudioObject loopAudio;

    #endregion

    #region public override methods

    public HKMonster_1456()
    {

    }

    public override void BirthAudio()
    {
        // Stored so Dead can stop it; if BirthAudio never ran, the field stays null and Dead skips
        // the stop.
        loopAudio = HKAudio.PlayLoopAudio("Sound_at_Spell_6010_3");
    }

    public override void Dead()
    {
        //播放死亡音效
        HKAudio.Play("Sound_at_Spell_6010_4");

        //关闭循环音效
        if (null != loopAudio) loopAudio.Stop();

        //两秒后消除对象
        vp_Timer.In(2, () =>
        {
            HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().RemoveSpriteById(LocalId);
        });
    }

    #endregion
}
