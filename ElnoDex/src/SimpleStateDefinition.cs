/*
 * Builds a state by chaining calls: each method adds a function to one of the inherited hooks
 * (start, coroutine, update, exit or named) and returns this. Delay, RealtimeDelay and When are
 * built from the start and update hooks. OnAnimatorStateChange is built from a coroutine that
 * polls the animator.
 */
using UnityEngine;
using System.Collections;

public class SimpleStateDefinition : StateDefinition
{
    public SimpleStateDefinition Start(System.Func<IEnumerator> function) {
        stateFunctions.Add(function);
        return this;
    }

    public SimpleStateDefinition Finally(System.Action exitFunction) {
        exitActions += exitFunction;
        return this;
    }

    public SimpleStateDefinition Finally(System.Func<IEnumerator> exitFunction) {
        exitFunctions.Add(exitFunction);
        return this;
    }

    public SimpleStateDefinition Register(string functionName, int layer, System.Action<AnimatorStateInfo> action) {
        otherFunctions[functionName] = () => action(animator.GetCurrentAnimatorStateInfo(layer));
        return this;
    }

    public virtual SimpleStateDefinition Register<T>(string functionName, System.Action<T> action) {
        // Stored per parameter type, so a lookup must use the same T. A repeated name replaces the
        // earlier entry.
        otherParameterFunctions[typeof(T)][functionName] = action as System.Delegate;
        return this;
    }

    public SimpleStateDefinition Register(string functionName, System.Action<AnimatorStateInfo> action) {
        // myLayer is read when the function runs, not when it is registered, unlike the fixed
        // layer argument above.
        otherFunctions[functionName] = () => action(animator.GetCurrentAnimatorStateInfo(myLayer));
        return this;
    }

    public SimpleStateDefinition Register(string functionName, System.Action action) {
        otherFunctions[functionName] = action;
        return this;
    }

    public SimpleStateDefinition RegisterCoroutine(string functionName, System.Func<IEnumerator> function) {
        otherFunctions[functionName] = () => StateMachineExtensions.StartCoroutine(function());
        return this;
    }

    /// <summary>
    /// Only otherFunctions is touched, so functions registered with a parameter type stay.
    /// </summary>
    public void Unregister(string functionName) {
        otherFunctions.Remove(functionName);
    }

    /// <summary>
    /// Each start adds a fresh timer to tempUpdateFunctions, counted in real time that ignores
    /// timeScale. The check comes before the add, so with time 0.5, a start at 0 and updates at
    /// 0.2, 0.4, 0.6 and 0.8 s, t reaches 0.6 only when checked at 0.8.
    /// </summary>
    public SimpleStateDefinition RealtimeDelay(float time, System.Action action) {
        startActions += () => {
            float t = 0;
            bool done = false;
            var realTime = Time.realtimeSinceStartup;
            tempUpdateFunctions += () => {
                if (done) return;
                if (t >= time) {
                    action();
                    done = true;
                }
                t += Time.realtimeSinceStartup - realTime;
                realTime = Time.realtimeSinceStartup;
            };
        };
        return this;
    }

    /// <summary>
    /// Same as RealtimeDelay but counting scaled Time.deltaTime, so a positive time does not elapse
    /// while Time.timeScale is 0.
    /// </summary>
    public SimpleStateDefinition Delay(float time, System.Action action) {
        startActions += () => {
            float t = 0;
            bool done = false;
            tempUpdateFunctions += () => {
                if (done) return;
                if (t >= time) {
                    action();
                    done = true;
                }
                t += Time.deltaTime;
            };
        };
        return this;
    }

    public SimpleStateDefinition Update(System.Action updateFunction) {
        updateFunctions += updateFunction;
        return this;
    }

    /// <summary>
    /// Tested on every update, so the action runs on each update where the predicate holds, not
    /// just once.
    /// </summary>
    public SimpleStateDefinition When(System.Func<bool> predicate, System.Action action) {
        updateFunctions += () => {
            if (predicate())
                action();
        };
        return this;
    }

    public SimpleStateDefinition Start(System.Action function) {
        startActions += function;
        return this;
    }

    public static SimpleStateDefinition New {
        get { return new SimpleStateDefinition(); }
    }
    /// <summary>
    /// Invokes the action once the animator leaves the state it is in when this state starts.
    /// </summary>
    /// <param name="layer">The layer to look at.</param>
    public StateDefinition OnAnimatorStateChange(System.Action action, int layer = -1) {
        // -1 is replaced by myLayer as it is when this method is called, not when the state
        // starts.
        if (layer == -1) layer = myLayer;
        stateFunctions.Add(() => CheckAnimatorState(action, layer));
        return this;
    }
    /// <summary>
    /// Each frame it sets StateDefinition.current and compares the layer's nameHash with the one
    /// seen at start. The action runs once on the first difference; if none comes, the loop keeps
    /// yielding.
    /// </summary>
    IEnumerator CheckAnimatorState(System.Action action, int layer) {
        var state = animator.GetCurrentAnimatorStateInfo(layer);
        var name = state.nameHash;
        while (true) {
            StateDefinition.current = this;
            state = animator.GetCurrentAnimatorStateInfo(layer);
            if (name != state.nameHash)
                break;
            yield return null;
        }
        action();
    }

}
