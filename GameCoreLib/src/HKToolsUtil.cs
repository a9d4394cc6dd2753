using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Small helpers: delayed calls and tweened values run as coroutines on this object, moving an
/// object over time, GUIDs and the current scene name.
/// </summary>
public class HKToolsUtil : HKSingletonMonoBehaviour<HKToolsUtil>
{
    public delegate void DelayExecuteHandle();

    public delegate void MoveFinishHandle();

    /// <summary>
    /// Runs _handle after _delay seconds.
    /// </summary>
    public void DelayExecute(float _delay, DelayExecuteHandle _handle)
    {
        StartCoroutine(DelayRun(_delay, _handle));
    }

    private IEnumerator DelayRun(float _delay, DelayExecuteHandle _handle)
    {
        yield return new WaitForSeconds(_delay);
        if (null != _handle)
        {
            _handle();
        }
    }

    /// <summary>
    /// Counts a value from _from to _to over _duration seconds, handing each frame's value to
    /// _onValue; the last value handed is _to.
    /// </summary>
    public void PlayAnimationFloat(float _from, float _to, float _duration, Action<float> _onValue)
    {
        StartCoroutine(AnimationFloat(_from, _to, _duration, _onValue));
    }

    private IEnumerator AnimationFloat(float _from, float _to, float _duration, Action<float> _onValue)
    {
        float passed = 0f;
        while (passed < _duration)
        {
            _onValue(Mathf.Lerp(_from, _to, passed / _duration));
            yield return null;
            passed += Time.deltaTime;
        }
        _onValue(_to);
    }

    /// <summary>
    /// Scrolls the scroll view holding _item so that the item is at its start.
    /// </summary>
    public void GotoScrollIViewtemPosition(GameObject _item)
    {
        if (null == _item)
        {
            return;
        }
        UIPanel panel = NGUITools.FindInParents<UIPanel>(_item.transform.parent);
        if (null == panel)
        {
            return;
        }
        Vector3 offset = panel.transform.InverseTransformPoint(_item.transform.position);
        panel.transform.localPosition -= new Vector3(offset.x, offset.y, 0f);
        panel.clipOffset += new Vector2(offset.x, offset.y);
    }

    /// <summary>
    /// True while the hero is in the single-player newbie instance.
    /// </summary>
    public bool IsInSignleInstance()
    {
        return GetCurrentSceneNameByRuntime() == "HKScene_GameInstance";
    }

    public static string GetCurrentSceneNameByRuntime()
    {
        return GameCoreLib.Main.currentSceneName;
    }

    public static string GetGUID()
    {
        return Guid.NewGuid().ToString();
    }

    /// <summary>
    /// Moves _target _distance units along _direction over _time seconds, then calls _onFinish.
    /// With _ignoreY the move stays level. Returns the move, which Stop() ends where it is (the
    /// finish callback then does not run); null when there is no target.
    /// </summary>
    public static jaldatec.system.Activity MoveByTime(GameObject _target, float _time, float _distance, Vector3 _direction, bool _ignoreY = false, MoveFinishHandle _onFinish = null)
    {
        if (null == _target)
        {
            return null;
        }
        if (_ignoreY)
        {
            _direction.y = 0f;
        }
        MoveActivity move = new MoveActivity();
        GetInstance().StartCoroutine(Move(_target.transform, _time, _direction.normalized * _distance, _onFinish, move));
        return move;
    }

    /// <summary>
    /// A running MoveByTime: active until it arrives or is stopped.
    /// </summary>
    private class MoveActivity : jaldatec.system.Activity
    {
        public MoveActivity()
        {
            IsActive = true;
        }

        public override void Update()
        {
        }

        public void Finish()
        {
            IsActive = false;
        }
    }

    /// <summary>
    /// Pushes _target _distance units along _direction over a short time.
    /// </summary>
    public static void MoveControl(GameObject _target, float _distance, Vector3 _direction)
    {
        MoveByTime(_target, MoveControlTime, _distance, _direction, true);
    }

    private const float MoveControlTime = 0.2f;

    private static IEnumerator Move(Transform _target, float _time, Vector3 _offset, MoveFinishHandle _onFinish, MoveActivity _move = null)
    {
        Vector3 start = _target.position;
        float passed = 0f;
        while (passed < _time && null != _target)
        {
            if (null != _move && !_move.IsActive)
            {
                yield break;
            }
            _target.position = start + _offset * (passed / _time);
            yield return null;
            passed += Time.deltaTime;
        }
        if (null != _move)
        {
            if (!_move.IsActive)
            {
                yield break;
            }
            _move.Finish();
        }
        if (null != _target)
        {
            _target.position = start + _offset;
        }
        if (null != _onFinish)
        {
            _onFinish();
        }
    }

    /// <summary>
    /// Turns _self to face _target, staying upright.
    /// </summary>
    public static void HKLookAtIgnoreY(Transform _self, Transform _target)
    {
        if (null == _self || null == _target)
        {
            return;
        }
        Vector3 target = _target.position;
        target.y = _self.position.y;
        _self.LookAt(target);
    }
}
