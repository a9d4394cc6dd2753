/*
 * Raises timed and transition events for registered Animator states by feeding one layer's state
 * info each frame into per-state HKActionStates tables keyed by path hash. Start builds the
 * tables. Update routes either the current normalized time or a transition into them, and OnGUI
 * resets a table before restarting its clip. lastStateNameHash links Update's two branches: the
 * steady branch records which state reached On, and the transition branch compares the next state
 * with it.
 */
using System.Collections.Generic;
using UnityEngine;
public class HKAnimatorUpdate : MonoBehaviour
{
   /// <summary>
   /// Layer index used for every Animator query in Update, while OnGUI always plays on layer 0.
   /// </summary>
   public int AnimatorLayer_BaseLayer;
    public bool isPlay;
    Animator animator;

    Dictionary<int, HKActionStates> animatorActions = new Dictionary<int, HKActionStates>();
    Dictionary<AnimatorEvent, bool> animatorEvent = new Dictionary<AnimatorEvent, bool>();


    /// <summary>
    /// Hash of the last state whose table returned an On event; it stays -1 until that first
    /// happens.
    /// </summary>
    public int lastStateNameHash = -1;


    private void Start()
    {
        if (null == animator) animator = GetComponent<Animator>();

        // Each timed entry pairs an event with a normalized time, e.g. On at 0.2 for Attack_01,
        // while the transition entries get -1 and true instead of a time and false.
        HKActionStates action1 = new HKActionStates("Base Layer.Attack_01");
        action1.AddStateEvent(AnimatorEvent.Start, 0f, false);
        action1.AddStateEvent(AnimatorEvent.On, 0.2f, false);
        action1.AddStateEvent(AnimatorEvent.Transition_Out, -1, true);
        action1.AddStateEvent(AnimatorEvent.Transition_In, -1, true);
        action1.AddStateEvent(AnimatorEvent.Transition_In_From,  -1, true);
        action1.AddStateEvent(AnimatorEvent.Transition_Out_TO,  -1, true);
        // Keys are hashes of the layer-qualified path, which is what Update compares with the
        // state info's nameHash, and Add throws if the same key is added twice.
        animatorActions.Add(Animator.StringToHash("Base Layer.Attack_01"), action1);

        var action2 = new HKActionStates("Base Layer.Attack_02");
        action2.AddStateEvent(AnimatorEvent.Start, 0f, false);
        action2.AddStateEvent(AnimatorEvent.On, 0.3f, false);
        animatorActions.Add(Animator.StringToHash("Base Layer.Attack_02"), action2);
    }

    private void Update()
    {
        var currentState = animator.GetCurrentAnimatorStateInfo(AnimatorLayer_BaseLayer);
        float normalizedTime = currentState.normalizedTime;
        float progress = Mathf.Repeat(normalizedTime, 1);
        int nameHash = currentState.nameHash;

        HKActionStates actions;
        animatorActions.TryGetValue(nameHash, out actions);
        // An unregistered current state also skips transition handling, even when the next state
        // has a table.
        if (null == actions) return;

        if (animator.IsInTransition(AnimatorLayer_BaseLayer))
        {
            // Transition events fire only when the entering state differs from the one that last
            // hit On. Re-entering the same state sends no transition.
            var nextState = animator.GetNextAnimatorStateInfo(AnimatorLayer_BaseLayer);
            HKActionStates nextActions;
            if (nextState.nameHash != lastStateNameHash && animatorActions.TryGetValue(nextState.nameHash, out nextActions))
            {

                HKActionStates lastActions;
                if (animatorActions.TryGetValue(lastStateNameHash, out lastActions))
                {
                    lastActions.ReceiverAnimatorTransitionEvent(normalizedTime, AnimatorEvent.Transition_Out);
                }


                nextActions.ReceiverAnimatorTransitionEvent(nextState.normalizedTime, AnimatorEvent.Transition_In);
                
            }
        }
        else
        {
            // The raw normalized time, which keeps growing past 1 on looping clips, is passed on,
            // and only a returned On event updates lastStateNameHash.
            var action = actions.ReceiverAnimatorEvent(normalizedTime);

            if (action != null)
            {
                if (action.eventType == AnimatorEvent.On)
                {
                    lastStateNameHash = currentState.nameHash;
                }
            }

        }

    }

    private void OnGUI()
    {
        if (GUILayout.Button("play Attack_01"))
        {
            animatorActions[Animator.StringToHash("Base Layer.Attack_01")].ResetAllState();
            animator.Play("Attack_01", 0, 0f);
        }
        if (GUILayout.Button("Attack_02"))
        {
            animatorActions[Animator.StringToHash("Base Layer.Attack_02")].ResetAllState();
            animator.Play("Attack_02", 0, 0f);
        }
    }
}
