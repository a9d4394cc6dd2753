// Stand-in for iTween: each tween is a component on its object that moves a value, position or rotation over frames and reports through SendMessage.
using System;
using System.Collections;
using UnityEngine;

public partial class iTween : MonoBehaviour
{
    public enum EaseType
    {
        linear,
        easeInCirc,
        easeInOutCubic,
        easeInOutBack,
        easeOutExpo,
    }

    private Hashtable args;
    private float time;
    private float delay;
    private float elapsed;
    private EaseType easeType;
    private Func<Action<float>> start;
    private Action<float> apply;

    public static Hashtable Hash(params object[] args)
    {
        var table = new Hashtable(args.Length / 2);
        if (args.Length % 2 != 0)
        {
            Debug.LogError("iTween Error: Hash requires an even number of arguments!");
            return null;
        }
        for (int i = 0; i < args.Length - 1; i += 2)
        {
            table.Add(args[i], args[i + 1]);
        }
        return table;
    }

    /// <summary>Tweens a number or Vector3 from "from" to "to", sending each value to "onupdate".</summary>
    public static void ValueTo(GameObject target, Hashtable args)
    {
        args = Clean(args);
        object from = args["from"];
        object to = args["to"];
        Launch(target, args, () =>
        {
            if (from is Vector3 && to is Vector3)
            {
                var a = (Vector3)from;
                var b = (Vector3)to;
                return t => Report(target, args, Vector3.LerpUnclamped(a, b, t));
            }
            // Real iTween's ValueTo also tweens Color, Vector2 and Rect; here anything but two
            // Vector3 values goes through Convert.ToSingle, so a Color or Vector2 throws
            // InvalidCastException at the tween's first update.
            float fa = Convert.ToSingle(from);
            float fb = Convert.ToSingle(to);
            return t => Report(target, args, fa + (fb - fa) * t);
        });
    }

    /// <summary>Moves to "position" (local when "islocal").</summary>
    public static void MoveTo(GameObject target, Hashtable args)
    {
        args = Clean(args);
        bool isLocal = args.Contains("islocal") && (bool)args["islocal"];
        var end = (Vector3)args["position"];
        var transform = target.transform;
        Launch(target, args, () =>
        {
            Vector3 from = isLocal ? transform.localPosition : transform.position;
            return t =>
            {
                var p = Vector3.LerpUnclamped(from, end, t);
                if (isLocal)
                {
                    transform.localPosition = p;
                }
                else
                {
                    transform.position = p;
                }
            };
        });
    }

    /// <summary>Moves by "amount" or "x"/"y"/"z", along the object's own axes.</summary>
    public static void MoveBy(GameObject target, Hashtable args)
    {
        args = Clean(args);
        var amount = args.Contains("amount") ? (Vector3)args["amount"] : Vector3.zero;
        if (args.Contains("x")) amount.x = Convert.ToSingle(args["x"]);
        if (args.Contains("y")) amount.y = Convert.ToSingle(args["y"]);
        if (args.Contains("z")) amount.z = Convert.ToSingle(args["z"]);
        var transform = target.transform;
        Launch(target, args, () =>
        {
            Vector3 from = transform.position;
            Vector3 by = transform.rotation * amount;
            return t => transform.position = from + by * t;
        });
    }

    /// <summary>Turns to the given world euler angles.</summary>
    public static void RotateTo(GameObject target, Vector3 rotation, float time)
    {
        var args = Clean(Hash("time", time));
        var transform = target.transform;
        Launch(target, args, () =>
        {
            Quaternion from = transform.rotation;
            Quaternion to = Quaternion.Euler(rotation);
            return t => transform.rotation = Quaternion.SlerpUnclamped(from, to, t);
        });
    }

    /// <summary>Stops every tween on the object; no completion is sent.</summary>
    public static void Stop(GameObject target)
    {
        foreach (var tween in target.GetComponents<iTween>())
        {
            tween.enabled = false;
            Destroy(tween);
        }
    }

    // Keys are read without regard to case ("easeType" and "easetype" are the same).
    private static Hashtable Clean(Hashtable args)
    {
        var clean = new Hashtable();
        foreach (DictionaryEntry entry in args)
        {
            clean[entry.Key.ToString().ToLowerInvariant()] = entry.Value;
        }
        return clean;
    }

    private static void Launch(GameObject target, Hashtable args, Func<Action<float>> start)
    {
        var tween = target.AddComponent<iTween>();
        tween.args = args;
        // Keys that real iTween honours, such as "looptype", "speed", "ignoretimescale" and
        // "onstart", are never read here: each tween runs once on scaled Time.deltaTime and then
        // removes itself.
        tween.time = args.Contains("time") ? Convert.ToSingle(args["time"]) : 1f;
        tween.delay = args.Contains("delay") ? Convert.ToSingle(args["delay"]) : 0f;
        tween.easeType = EaseType.easeOutExpo;
        if (args.Contains("easetype"))
        {
            var ease = args["easetype"];
            tween.easeType = ease is EaseType ? (EaseType)ease : (EaseType)Enum.Parse(typeof(EaseType), ease.ToString(), true);
        }
        tween.start = start;
    }

    private static void Report(GameObject target, Hashtable args, object value)
    {
        Send(target, args, "onupdate", "onupdatetarget", value);
    }

    private static void Send(GameObject target, Hashtable args, string key, string targetKey, object value)
    {
        if (!args.Contains(key))
        {
            return;
        }
        var receiver = args.Contains(targetKey) ? (GameObject)args[targetKey] : target;
        if (receiver != null)
        {
            receiver.SendMessage((string)args[key], value, SendMessageOptions.DontRequireReceiver);
        }
    }

    private void Update()
    {
        if (delay > 0f)
        {
            delay -= Time.deltaTime;
            if (delay > 0f)
            {
                return;
            }
        }
        if (apply == null)
        {
            apply = start();
        }
        elapsed += Time.deltaTime;
        float t = time <= 0f ? 1f : Mathf.Clamp01(elapsed / time);
        apply(Ease(easeType, t));
        if (t >= 1f)
        {
            enabled = false;
            Destroy(this);
            Send(gameObject, args, "oncomplete", "oncompletetarget", args["oncompleteparams"]);
        }
    }

    private static float Ease(EaseType type, float t)
    {
        switch (type)
        {
            case EaseType.linear:
                return t;
            case EaseType.easeInCirc:
                return 1f - Mathf.Sqrt(1f - t * t);
            case EaseType.easeInOutCubic:
                return t < 0.5f ? 4f * t * t * t : 1f - Mathf.Pow(-2f * t + 2f, 3f) / 2f;
            case EaseType.easeInOutBack:
                const float c = 1.70158f * 1.525f;
                return t < 0.5f
                    ? (Mathf.Pow(2f * t, 2f) * ((c + 1f) * 2f * t - c)) / 2f
                    : (Mathf.Pow(2f * t - 2f, 2f) * ((c + 1f) * (t * 2f - 2f) + c) + 2f) / 2f;
            default:
                return t >= 1f ? 1f : 1f - Mathf.Pow(2f, -10f * t);
        }
    }
}
