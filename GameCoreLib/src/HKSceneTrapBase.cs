/*
 * Base component for a scene trap: Start may take its id from an HKGearConfig, Init stores the
 * audio and effect callbacks, and subclasses override Play and the trigger hooks. PlayUnit passes
 * one SceneTrapParamUnit to audio, animation and effect playback, and each of these can be delayed
 * by a coroutine on this component. Audio plays only while the hero is within 30 units. Animations
 * are applied to child Animators found by node name, and that Animator list is cached on first
 * use. PlayAudio and the one-argument PlayEffect do nothing until Init has set their callbacks.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;


/// <summary>
/// 场景机关  用于放在HK_Rpg_Prefab/Traps/Group_copy
/// </summary>
public class HKSceneTrapBase : MonoBehaviour
{
    public SceneTrapDefine.TrapTypes myType;

    //是否开启
    public bool Enable = true;

    //机关id
    public int id = 0;
    //人为控制的id 可为空
    public string localID;


    //目标类型   0 则为有指定目标的 播放　１为　群体
    public SceneTrapDefine.TargetType mTargetType = SceneTrapDefine.TargetType.Single;
    

    //参数1
    public List<SceneTrapParamUnit> MSceneTrapParamUnits;

    //参数2  可以根据具体类型自由使用　如：后台小地图显示的名字，打招呼时的绑定坐标
    public string OtherParam;

    //NPC轨迹 
    public Action<GameObject, Action> mAction;

    //播放音频的方法
    private Action<string, float, float> playAudio;

    //播放音频的方法 使用坐标
    private Action<string, float, Vector3> playAudioByVector3;

    //播放特效的方法
    private Action<GameObject, EffectUnit> playEffect;

    //下属的动画
    private List<Animator> Animators;

    //已经初始化的
    private static List<RuntimeAnimatorController> hasInit = new List<RuntimeAnimatorController>();

    /// <summary>
    /// Runs once before the first frame; an HKGearConfig on the same object replaces any id set in
    /// the inspector.
    /// </summary>
    void Start()
    {
        HKGearConfig mConfig = this.GetComponent<HKGearConfig>();
        if (mConfig != null)
        {
            this.id = mConfig.gearId;
        }

        HKDebug.Log("脚本被初始化", HKDebugColor.g, HKDebugTag.HKDEBUG);
    }


    /// <summary>
    /// 由HKSpriteManager调用
    /// </summary>
    /// <param name="_playAudio">播放音频的方法</param>
    /// <param name="_playEffect">播放特效的方法</param>
    public virtual void Init(Action<string, float, float> _playAudio, Action<GameObject, EffectUnit> _playEffect, Action<string, float, Vector3> _playAudioByVector3)
    {
        this.playAudioByVector3 = _playAudioByVector3;
        this.playAudio = _playAudio;
        this.playEffect = _playEffect;
    }


    /// <summary>
    /// 设置动画的Contoller   如果有则优先赋值
    /// </summary>
    public virtual void SetAnimatorContoller()
    {
        // hasInit is static and shared by every trap, so clearing it here means the duplicate
        // check only covers this one call.
        hasInit.Clear();
        if (MSceneTrapParamUnits.Count > 0)
        {

            for (int i = 0; i < MSceneTrapParamUnits.Count; i++)
            {

                AnimationUnit _unit = MSceneTrapParamUnits[i].mAnimationUnit;
                if (_unit.Controller == null)
                {
                    continue;
                }
                // The first unit that names a controller decides which node receives it; later
                // units with the same controller are skipped.
                if (hasInit.Contains(_unit.Controller))
                {
                    continue;
                }
                hasInit.Add(_unit.Controller);


                // This returns from the whole method, not just this unit, so units after it are
                // not processed and the final Clear is not reached.
                if (string.IsNullOrEmpty(_unit.AnimationName))
                {
                    return;
                }
                //找到有动画的节点

                List<Animator> _animatorArr = HKFindTools.GetCompomentsInChildren<Animator>(this.transform);




                foreach (var item in _animatorArr)
                {

                    // Every child Animator whose GameObject name matches gets the controller, so
                    // several nodes may share it.
                    if (item != null && item.gameObject.name == _unit.NodeName)
                    {

                        item.runtimeAnimatorController = _unit.Controller;
                    }
                }
            }
            hasInit.Clear();
        }

    }


    //播放场景动作
    public virtual void Play()
    {

    }


    /// <summary>
    /// Returns null for a null collider instead of throwing.
    /// </summary>
    public GameObject GetGameObject(Collider collider)
    {
        if (collider != null)
        {
            return collider.gameObject;
        }
        return null;
    }
    /// <summary>
    /// 进入机关 只有进入到后执行的方法需要重写
    /// </summary>
    public virtual void OnHKTriggerEnter(GameObject from, Collider _collider = null)
    {

    }

    /// <summary>
    /// 离开机关 只有离开后执行的方法需要重写
    /// </summary>
    public virtual void OnHKTriggerExit(GameObject from, Collider _collider = null)
    {

    }


    /// <summary>
    /// 播放表演
    /// </summary>
    public void PlayUnit(SceneTrapParamUnit _unit)
    {
        // Audio, animation and effect each apply their own delay, so none of them waits for
        // another.
        PlayAudio(_unit.mAudioUnit);
        PlayAnimation(_unit.mAnimationUnit);
        PlayEffect(_unit.mEffectUnit);
    }

    //播放音频
    public void PlayAudio(AudioUnit _unit)
    {
        if (playAudio != null)
        {

            // An audio unit with no name plays nothing.
            if (string.IsNullOrEmpty(_unit.name) || _unit.name.Length == 0)
            {
                return;
            }
            HKHeroL mHero = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero;
            if (mHero != null && mHero.HKTransform != null)
            {
                float mDistance = Vector3.Distance(this.transform.position, mHero.HKTransform.position);
                // Sounds farther than 30 units from the hero are dropped, not queued; for example,
                // a hero 35 units away hears nothing.
                if (mDistance < 30)
                {
                    // The positional path captures the trap's position now and waits here. The
                    // plain path passes the delay on to playAudio.
                    if (_unit.PlayWithVector3)
                    {
                        PlayAudio(_unit, this.transform.position);
                    }
                    else
                    {
                        playAudio(_unit.name, _unit.vol, _unit.delay);
                    }
                }

            }


        }
    }
    //播放音频  使用坐标
    private void PlayAudio(AudioUnit _unit, Vector3 pos)
    {

        // pos is a struct copied at call time, so if the trap moves during the delay the sound
        // still plays at the old spot.
        this.Delay(() =>
        {

            playAudioByVector3(_unit.name, _unit.vol, pos);

        }, _unit.delay);
    }




    //播放特效

    public void PlayEffect(EffectUnit _unit)
    {

        if (playEffect != null)
        {
            // An effect unit with an empty name is skipped.
            if (_unit.name.Length == 0)
            {
                return;
            }

            playEffect(this.gameObject, _unit);
        }
    }
    /// <summary>
    /// 播放效果 并返回效果
    /// </summary>
    public void PlayEffect(EffectUnit unit, Action<GameObject> _action)
    {
        if (unit == null)
        {
            throw new ArgumentNullException("unit");
        }
        // Unlike the other overload, this one does not depend on Init; it builds the effect data
        // itself and sends it to HKEffectManager after unit.delay.
        HKSingletonMonoBehaviour<HKToolsUtil>.GetInstance().DelayExecute(unit.delay, () =>
        {
            HKEffectDataBase mEffectData = new HKEffectDataBase();
            mEffectData.path = unit.name;
            mEffectData.effectBindPosType = EffectBindPosType.None;
            mEffectData.IsRelativelyCoordinate = false;
            mEffectData.bindOffset = unit.OffsetVector3;

            // With a Node, the effect binds to that named node; without one it keeps bind type
            // None and only the offset applies.
            if (!string.IsNullOrEmpty(unit.Node))
            {
                mEffectData.effectBindPosType = EffectBindPosType.BindName;
                mEffectData.bindName = unit.Node;
            }

            GameObject effect = HKSingletonMonoBehaviour<HKEffectManager>.GetInstance().HKExecuteEffect(mEffectData, this.gameObject);
            if (effect == null)
            {
                HKDebug.Error("找不到特效" + unit.name, HKDebugTag.HKDEBUG);
                return;
            }
            // Scale is set after creation; _action only receives an effect that was actually
            // created.
            effect.transform.localScale = unit.localSize;
            if (_action != null)
            {
                _action(effect);
            }
        });
    }


    /// <summary>
    /// 播放动画
    /// </summary>
    public void PlayAnimation(AnimationUnit _unit)
    {
        // A null unit is ignored; the animation name is checked only after the delay has passed.
        if (_unit != null)
        {
            this.Delay(() =>
            {

                if (string.IsNullOrEmpty(_unit.AnimationName))
                {
                    return;
                }
                if (string.IsNullOrEmpty(_unit.NodeName))
                {


                    // With no NodeName, the Animator on the trap's own GameObject is used.
                    Animator mAnimator = this.GetComponent<Animator>();

                    if (mAnimator != null)
                    {
                        mAnimator.runtimeAnimatorController = _unit.Controller;
                        mAnimator.Play(_unit.AnimationName);
                    }
                    else
                    {

                        Debug.LogError("没有找到机关的动画文件.请检查配置");
                        return;
                    }

                }
                else
                {

                    // The list is filled once from active children, including this object;
                    // Animators added or activated later are not found.
                    if (Animators == null)
                    {
                        Animator[] BirdsGet = this.transform.GetComponentsInChildren<Animator>();
                        Animators = new List<Animator>();
                        Animators.AddRange(BirdsGet);
                    }

                    bool isPlayGetOtther = false;
                    for (int j = 0; j < Animators.Count; j++)
                    {
                        Animator mAnimator = Animators[j];

                        if (mAnimator != null && mAnimator.gameObject.name == _unit.NodeName)
                        {
                            mAnimator.runtimeAnimatorController = _unit.Controller;
                            // Root motion is turned off so the clip does not move the node's
                            // transform.
                            mAnimator.applyRootMotion = false;
                            if (mAnimator.gameObject.GetComponentInChildren<MeshCollider>() != null)
                            {
                                // The first MeshCollider under the matched node gets local x and z
                                // scale of 6 and 10, and its y scale is kept.
                                mAnimator.gameObject.GetComponentInChildren<MeshCollider>().gameObject.transform.localScale = new Vector3(6, mAnimator.gameObject.GetComponentInChildren<MeshCollider>().transform.localScale.y, 10);
                            }

                            mAnimator.Play(_unit.AnimationName);
                            isPlayGetOtther = true;
                        }
                    }

                    // The error is logged only when no cached Animator matched the node name.
                    if (!isPlayGetOtther)
                    {

                        Debug.LogError("没有找到机关的动画文件.请检查配置");
                        return;
                    }



                }


            }, _unit.Delay);

        }
    }


    /// <summary>
    /// The coroutine runs on this MonoBehaviour, so the action is lost if the GameObject is
    /// deactivated or destroyed before it fires.
    /// </summary>
    public void Delay(Action action, float delaySeconds)
    {

        this.StartCoroutine(this.DelayToDo(action, delaySeconds));
    }

    IEnumerator DelayToDo(Action action, float delaySeconds)
    {
        yield return new WaitForSeconds(delaySeconds);
        action();
    }
    /// <summary>
    /// Removes the parentheses and splits on commas, so "(1, 2.5, 3)" gives (1, 2.5, 3). Any other
    /// part count gives Vector3.zero, and a part that is not a number throws during parsing under
    /// the current culture.
    /// </summary>
    public static Vector3 StringToVector3(string str)
    {
        string[] temp = str.Replace(")", string.Empty).Replace("(", string.Empty).Split(',');
        if (temp.Length == 3)
        {
            return new Vector3(float.Parse(temp[0]), float.Parse(temp[1]), float.Parse(temp[2]));
        }
        else
        {
            return Vector3.zero;
        }
    }



    /// <summary>
    /// 销毁物体
    /// </summary>
    void key_destory()
    {
        // Destroys the whole GameObject, not just this component.
        Destroy(this.gameObject);
    }



    /// <summary>
    /// Empties the configured unit list when the trap is destroyed; a null list is left as it is.
    /// </summary>
    void OnDestroy()
    {
        if (MSceneTrapParamUnits != null)
        {
            MSceneTrapParamUnits.Clear();
        }

    }
}
