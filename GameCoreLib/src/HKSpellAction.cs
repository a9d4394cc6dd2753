/*
 * Holds four int-taking callbacks for one spell action stage, plus a base spell-attack class whose
 * virtual stage hooks subclasses can override.
 */
using System;

public class HKSpellActionStage {
    public System.Action<int> startAction;  //内部动作阶段开始,  动画
    public System.Action<int> endAction;    //内部动作门结束,  动画
    public System.Action<int> a3Action;
    public System.Action<int> a2StartAction; //播放动作之前 

    /// <summary>
    /// The fourth callback is optional and stays null when omitted.
    /// </summary>
    public HKSpellActionStage(System.Action<int> _start, System.Action<int> _end, System.Action<int> _a3Action, System.Action<int> _a2StartAction = null) {
        startAction = _start;
        endAction = _end;
        a3Action = _a3Action;
        a2StartAction = _a2StartAction;
    }
}
public partial class HKSpellAttackBaseLogic {

    public HKSpellBaseDataL parent;

    public HKSpellAttackBaseLogic(HKSpellBaseDataL _parent) {
        parent = _parent;
    }
    /// <summary>
    /// Every hook here is empty, so a subclass overrides only the stages it needs.
    /// </summary>
    public virtual void SpllStartNode() {

    }
    public virtual void AttackStartNode() {

    }
    public virtual void AttackEndNode() {

    }
    public virtual void KeyFrameNode() {

    }
    public virtual void SpellEndNode() {

    }
}
