/*
 * Wraps an Animator so actions can be played by state name, and remembers the last name requested.
 * A positive transition time gives a crossfade, and any other value switches instantly. DeadAction
 * uses the instant path.
 */
using UnityEngine;

/// <summary>
/// 播放精灵的动作（动画状态名形如"STATE_INJURED.hit_01"）
/// </summary>
public class HKPlayAction
{
    private readonly Animator animator;

    /// <summary>
    /// 最后播放的动作名
    /// </summary>
    public string currentActionName;

    public HKPlayAction(Animator _animator)
    {
        animator = _animator;
    }

    /// <summary>
    /// 按名字播放动作；_transition是过渡时间，_normalizedTime是从动作的哪一处开始（0为开头）
    /// </summary>
    public void PlayActionByName(string _actionName, float _transition = 0.1f, float _normalizedTime = 0f)
    {
        if (string.IsNullOrEmpty(_actionName))
        {
            return;
        }
        // The name is recorded before the animator check, so it is tracked even when there is no
        // animator to play it.
        currentActionName = _actionName;
        if (animator == null)
        {
            return;
        }
        if (_transition > 0f)
        {
            // Layer -1 lets the Animator use the first layer that has a state with this name.
            animator.CrossFade(_actionName, _transition, -1, _normalizedTime);
        }
        else
        {
            animator.Play(_actionName, -1, _normalizedTime);
        }
    }

    /// <summary>
    /// 播放死亡动作
    /// </summary>
    public void DeadAction()
    {
        PlayActionByName("STATE_DEAD.dead", 0f, 0f);
    }
}
