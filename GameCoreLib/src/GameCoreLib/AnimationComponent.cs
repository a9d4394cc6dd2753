/*
 * Wraps the Unity Animator found on the entity's transform so other code can play states, set
 * parameters, change speeds and query layer 0 without touching the Animator directly. OnStart
 * finds the Animator through the IGameObject component and records its speed. Each action and
 * query method first checks that an Animator is present, and otherwise does nothing or returns
 * false or -1. Speed changes can be undone: the global speed captured at start and the first-seen
 * value of each float parameter are kept, so the Revert methods can restore them.
 */
using UnityEngine;
using ElnoDex;
using System.Collections.Generic;
using XLua;

namespace GameCoreLib
{
    /// <summary>
    /// XLua's Hotfix attribute marks the type so its methods can be replaced from Lua at runtime.
    /// </summary>
    [Hotfix]
    public class AnimationComponent : AComponent, IAnimation
    {
        Animator animatorOwner;
        /// <summary>
        /// Animator.speed as read in OnStart, which RevertGlobleSpeed writes back. It stays 1 if
        /// OnStart never finds an Animator.
        /// </summary>
        float GlobleAnimatorRawSpeed = 1;
        /// <summary>
        /// Maps a float parameter name to its value before the first SetAnimationSpeed call on it.
        /// Later calls never overwrite an entry, so a revert always returns to that first value.
        /// </summary>
        readonly Dictionary<string, float> animatorStateSpeedDic = new Dictionary<string, float>();
        /// <summary>
        /// Can also be assigned from outside. The guard reads it at call time, so assigning an
        /// Animator later makes the component work.
        /// </summary>
        public Animator AnimatorOwner
        {
            get
            {
                return animatorOwner;
            }

            set
            {
                animatorOwner = value;
            }
        }

        public override void OnStart()
        {
            base.OnStart();
            // Without an IGameObject component nothing is assigned, and the component does nothing
            // unless AnimatorOwner is set elsewhere.
            var goComponent = GetComponent<IGameObject>();
            if (goComponent != null )
            {
                AnimatorOwner = goComponent.CacheTransform.GetComponent<Animator>();
                if (null == AnimatorOwner)
                {
                    HKLogger.Error(this, "无法获取Animator组件，AnimationComponet无法生效");
                    // Returning here leaves GlobleAnimatorRawSpeed at 1.
                    return;
                }

                GlobleAnimatorRawSpeed = AnimatorOwner.speed;
            }
        }

        #region Action 动作播放
        /// <summary>
        /// play.
        /// </summary>
        /// <param name="_stateName">state name.</param>
        public void Play(string _stateName)
        {
            if (IsCheckAnimatorVaild())
            {
                // Switches to the named state at once, with no blending.
                AnimatorOwner.Play(_stateName);
            }
        }

        /// <summary>
        /// play.
        /// </summary>
        /// <param name="_stateName">state name.</param>
        /// <param name="_crossTime">cross fade time.</param>
        public void Play(string _stateName, float _crossTime)
        {
            if (IsCheckAnimatorVaild())
            {
                // Blends from the current state into _stateName over _crossTime on the default
                // layer.
                AnimatorOwner.CrossFade(_stateName, _crossTime);
            }
        }

        /// <summary>
        /// play.
        /// </summary>
        /// <param name="_stateName">state name.</param>
        /// <param name="_crossTime">cross fade time.</param>
        /// <param name="_normalTime">initial play progress value.</param>
        public void Play(string _stateName, float _crossTime, float _normalTime)
        {
            if (IsCheckAnimatorVaild())
            {
                // Layer 0 is fixed. _normalTime is the normalized start offset in the target
                // state, so 0.5 starts it halfway through.
                AnimatorOwner.CrossFade(_stateName, _crossTime, 0, _normalTime);
            }
        }
        #endregion

        #region  Animator Param
        /// <summary>
        /// 设置bool参数
        /// </summary>
        /// <param name="_key"></param>
        /// <param name="_on"></param>
        public void SetBool(string _key, bool _on)
        {
            if (IsCheckAnimatorVaild())
            {
                AnimatorOwner.SetBool(_key, _on);
            }
        }
        /// <summary>
        /// 设置trigger参数
        /// </summary>
        /// <param name="_key"></param>
        public void SetTrigger(string _key)
        {
            if (IsCheckAnimatorVaild())
            {
                AnimatorOwner.SetTrigger(_key);
            }
        }

        #region 动画速度
        /// <summary>
        /// 设置参数为_key的float参数为_speed大小，配置动画也需要做响应的参数关联
        /// 该方法通常做不同部位动画的速度控制
        /// </summary>
        /// <param name="_key"></param>
        /// <param name="_speed"></param>
        public void SetAnimationSpeed(string _key, float _speed)
        {
            if (IsCheckAnimatorVaild())
            {
                if (!animatorStateSpeedDic.ContainsKey(_key))
                {
                    // Records the parameter's current value only the first time this key is
                    // touched. Example: "run" is 1; SetAnimationSpeed("run", 2) stores 1; a later
                    // SetAnimationSpeed("run", 3) keeps 1; RevertAnimationSpeed("run") then writes
                    // 1 back.
                    animatorStateSpeedDic.Add(_key, AnimatorOwner.GetFloat(_key));
                }
                AnimatorOwner.SetFloat(_key, _speed);
            }
        }

        /// <summary>
        /// 设置动画播放速度，非0表示播放速度快，小于0表处于播放暂停状态
        /// 该方法通常做整体动画播放速度控制，会设置animator原始速度的倍数
        /// </summary>
        /// <param name="_speed"></param>
        public void SetGlobleAnimationSpeed(float _speed)
        {
            if (IsCheckAnimatorVaild())
            {
                // The value is assigned as given, not multiplied by the speed recorded in OnStart.
                AnimatorOwner.speed = _speed;
            }
        }

        /// <summary>
        /// 当前播放的动画是否是_name的动画，animator state的名字必须匹配
        /// </summary>
        /// <param name="_name"></param>
        /// <returns></returns>
        public bool IsInAnimationWithFullName(string _name)
        {
            if(IsCheckAnimatorVaild())
            {
                // Only layer 0 is inspected, and during a transition this is the state being left,
                // not the target.
                AnimatorStateInfo stateInfo = AnimatorOwner.GetCurrentAnimatorStateInfo(0);
                return stateInfo.IsName(_name);
            }

            return false;
        }

        [Doc("_tag 可以是以空格分割的标签集合", "是否处于某些标签下")]
        /// <summary>
        /// 当前动画是否是处于tag状态
        /// </summary>
        /// <param name="_tag"></param>
        /// <returns></returns>
        public bool IsInAnimationWithTag(string _tag)
        {
            // A null or empty tag string matches nothing.
            if(string.IsNullOrEmpty(_tag))
            {
                return false;
            }
            if (IsCheckAnimatorVaild())
            {
                AnimatorStateInfo stateInfo = AnimatorOwner.GetCurrentAnimatorStateInfo(0);
                // Splitting on single spaces yields empty pieces where spaces repeat, and the
                // length check skips them. "run  jump" tests "run", then "jump", and returns on
                // the first match.
                foreach (var tag in _tag.Split(' '))
                {
                    if (tag.Length > 0 && stateInfo.IsTag(tag))
                    {
                        return true;
                    }
                }
                return false;
            }
            return false;
        }
        #endregion

        /// <summary>
        /// 设置是否影响Root动画
        /// 1.影响Root动画表示动画的位移作用于根结点
        /// 2.不影响Root动画表示动画表示位移作用于子结点
        /// </summary>
        /// <param name="_isEnable"></param>
        public void SetApplyRootMotion(bool _isEnable)
        {
            if (IsCheckAnimatorVaild())
            {
                // When true, motion from the animation moves the root; when false, the root is
                // left where it is.
                AnimatorOwner.applyRootMotion = _isEnable;
            }
        }

        /// <summary>
        /// 恢复动画全局速度到Animtor Player组件设定的速度，速度的倍数为1，非0表示播放速度快，小于0表处于播放暂停状态
        /// </summary>
        public void RevertGlobleSpeed()
        {
            if (IsCheckAnimatorVaild())
            {
                AnimatorOwner.speed = GlobleAnimatorRawSpeed;
            }
        }

        /// <summary>
        /// 恢复_key参数的动画控制器倍数为设置之前的倍数，倍数为1 非0表示播放速度快，小于0表处于播放暂停状态
        /// </summary>
        /// <param name="_key"></param>
        public void RevertAnimationSpeed(string _key)
        {
            if (IsCheckAnimatorVaild())
            {
                if (!animatorStateSpeedDic.ContainsKey(_key))
                {
                    // A key never passed to SetAnimationSpeed has no saved value, so the parameter
                    // is left unchanged.
                    return;
                }
                AnimatorOwner.SetFloat(_key, animatorStateSpeedDic[_key]);
            }
        }

        /// <summary>
        /// 获取一个动画state name播放时长，_stateName为空表示为当前播放的state，如果无法获取则返回-1
        /// </summary>
        /// <param name="_stateName"></param>
        public float GetAnimationClipLength(string _stateName)
        {
            if(IsCheckAnimatorVaild())
            {
                AnimatorStateInfo stateInfo = AnimatorOwner.GetCurrentAnimatorStateInfo(0);

                // Read so that a name still being transitioned into can be matched as well.
                AnimatorStateInfo nextStateInfo = AnimatorOwner.GetNextAnimatorStateInfo(0);

                if (string.IsNullOrEmpty(_stateName))
                {
                    // An empty name returns the current state's length even while a transition is
                    // under way.
                    return stateInfo.length;
                }

                if (stateInfo.IsName(_stateName))
                {
                    return stateInfo.length;
                }
                else if (nextStateInfo.IsName(_stateName))
                {
                    return nextStateInfo.length;
                }
            }
            // -1 covers both a missing Animator and a name that matches neither the current nor
            // the next state.
            return -1;
        }
        #endregion

        /// <summary>
        /// Shared guard of the public methods. It only checks for null, not whether the Animator is
        /// enabled or has a controller.
        /// </summary>
        private bool IsCheckAnimatorVaild()
        {
            return null != AnimatorOwner;
        }
    }
}
