/*
 * Spawns dropped items and runs each one through a small state machine in Update. Fly moves the
 * drop from the drop point to a landing point, Idle waits on the ground, and Back homes in on the
 * hero and then destroys the object. Pick-up drops are built hidden by PreLoadDropeItem_Test and
 * then released in a ring around a point by AddDrop_test; AddDrop does both in one call. Drops
 * from AddDropNotPickUp never leave Idle by themselves, so some other code must set
 * currentActionType to Back. The onPickUp callback runs just before the object is destroyed.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 掉落物：从掉落点飞到落地点后停在地上；可拾取的在主角走近时飞向主角并消失，
/// 不可拾取的（服务器管理的场景掉落）等到被设为Back时飞走消失。
/// The flight time, pick-up range and speeds are not given by the code; the values here are chosen.
/// </summary>
public class HKDroper : MonoBehaviour
{
    public enum ActionType
    {
        /// <summary>
        /// 从掉落点飞向落地点
        /// </summary>
        Fly,
        /// <summary>
        /// 停在地上
        /// </summary>
        Idle,
        /// <summary>
        /// 飞向主角（没有主角时向上）后消失
        /// </summary>
        Back,
    }

    /// <summary>
    /// Seconds a Fly lasts. Update compares the accumulated flyTime against it, so the landing
    /// point is reached after 0.5 s whatever the distance.
    /// </summary>
    private const float FlyTime = 0.5f;
    /// <summary>
    /// Distance in world units at which an Idle drop that can be picked up starts flying to the
    /// hero.
    /// </summary>
    private const float PickUpRange = 1.5f;
    /// <summary>
    /// Units per second moved in Back; at 60 fps that is about 0.167 units a frame.
    /// </summary>
    private const float BackSpeed = 10f;
    /// <summary>
    /// Radius of the ring on which AddDrop_test places landing points around the drop position.
    /// </summary>
    private const float ScatterRadius = 1.5f;

    /// <summary>
    /// Starts as Idle and is overwritten by Launch. Update reads it every frame to choose the
    /// behaviour.
    /// </summary>
    public ActionType currentActionType = ActionType.Idle;
    /// <summary>
    /// 掉落物id（场景掉落为服务器给的id）
    /// </summary>
    public string id;
    /// <summary>
    /// 物品id
    /// </summary>
    public int itemId;
    /// <summary>
    /// 主角走近时是否自己拾取
    /// </summary>
    public bool canPickUp;

    /// <summary>
    /// Start of the Fly lerp, set by Launch together with toPos.
    /// </summary>
    private Vector3 fromPos;
    private Vector3 toPos;
    /// <summary>
    /// Seconds elapsed in the current Fly; Launch resets it to 0.
    /// </summary>
    private float flyTime;
    /// <summary>
    /// Invoked with this drop when a Back finishes; only AddDrop_test assigns it.
    /// </summary>
    private Action<HKDroper> onPickUp;

    /// <summary>
    /// Counter shared by all drops and never reset by this class. It is incremented before each
    /// pre-created drop, so ids run drop_1, drop_2 and so on.
    /// </summary>
    private static int dropSeed;

    /// <summary>
    /// Uses the loaded sprite object when an avatar path is given and loading returns one;
    /// otherwise it makes an empty GameObject named after the item id. An HKDroper already on the
    /// object is reused rather than added a second time.
    /// </summary>
    private static HKDroper Create(string _id, int _itemId, string _avatar)
    {
        GameObject go = string.IsNullOrEmpty(_avatar) ? null : HKSingletonMonoBehaviour<HKLoadSpriteManager>.GetInstance().LoadSpriteByFullPath(_avatar);
        if (null == go)
        {
            go = new GameObject("Drop_" + _itemId);
        }
        HKDroper droper = go.GetComponent<HKDroper>();
        if (null == droper)
        {
            droper = go.AddComponent<HKDroper>();
        }
        droper.id = _id;
        droper.itemId = _itemId;
        return droper;
    }

    /// <summary>
    /// With _showFly the drop starts at _from in Fly; without it, the drop appears at _to already
    /// Idle. Activating last means a hidden pre-created drop becomes visible only after its
    /// position is set.
    /// </summary>
    private void Launch(Vector3 _from, Vector3 _to, bool _showFly)
    {
        fromPos = _from;
        toPos = _to;
        flyTime = 0;
        transform.position = _showFly ? _from : _to;
        currentActionType = _showFly ? ActionType.Fly : ActionType.Idle;
        gameObject.SetActive(true);
    }

    /// <summary>
    /// 围绕_pos散开的第_index个落地点
    /// </summary>
    private static Vector3 ScatterPoint(Vector3 _pos, int _index, int _count)
    {
        // Spaces the points evenly by angle around the Y axis. For example, _count 4 gives angles
        // 0, 90, 180 and 270 for indices 0 to 3. A count of 0 avoids a division by zero and uses
        // angle 0.
        float angle = _count > 0 ? 360f * _index / _count : 0;
        // Rotating forward by the angle and scaling by ScatterRadius puts every point 1.5 units
        // from _pos on the horizontal plane.
        return _pos + Quaternion.Euler(0, angle, 0) * Vector3.forward * ScatterRadius;
    }

    /// <summary>
    /// 在_pos掉落一组物品，散开落地；主角走近时拾取，拾取时调用_onPickUp
    /// </summary>
    public static List<HKDroper> AddDrop(table_item_model[] _items, Vector3 _pos, Action<HKDroper> _onPickUp)
    {
        // Null entries in _items are skipped when creating, so the ring spacing is based only on
        // the drops actually created.
        return AddDrop_test(PreLoadDropeItem_Test(_items).ToArray(), _pos, _onPickUp);
    }

    /// <summary>
    /// 先创建好一组掉落物（隐藏着），等AddDrop_test放出来
    /// </summary>
    public static List<HKDroper> PreLoadDropeItem_Test(table_item_model[] _items)
    {
        List<HKDroper> drops = new List<HKDroper>();
        foreach (table_item_model item in _items)
        {
            if (null == item)
            {
                continue;
            }
            // Incremented before use, so the first id is drop_1.
            dropSeed++;
            HKDroper droper = Create("drop_" + dropSeed, item.id, item.avatar);
            // Stays hidden until AddDrop_test calls Launch, which activates it again.
            droper.gameObject.SetActive(false);
            drops.Add(droper);
        }
        return drops;
    }

    /// <summary>
    /// 把创建好的掉落物在_pos放出来，散开落地；主角走近时拾取
    /// </summary>
    public static List<HKDroper> AddDrop_test(HKDroper[] _drops, Vector3 _pos, Action<HKDroper> _onPickUp)
    {
        List<HKDroper> drops = new List<HKDroper>();
        // Spacing uses the full array length, so a null entry keeps its slot in the ring empty.
        for (int i = 0; i < _drops.Length; i++)
        {
            HKDroper droper = _drops[i];
            if (null == droper)
            {
                continue;
            }
            // Every released drop becomes pickable and shares the same callback.
            droper.canPickUp = true;
            droper.onPickUp = _onPickUp;
            droper.Launch(_pos, ScatterPoint(_pos, i, _drops.Length), true);
            drops.Add(droper);
        }
        return drops;
    }

    /// <summary>
    /// 场景掉落（服务器管理，不会自己被拾取）：从_fromPos飞到_toPos，_showFly为false时直接在_toPos
    /// </summary>
    public static HKDroper AddDropNotPickUp(string _id, int _itemId, Vector3 _fromPos, Vector3 _toPos, bool _showFly)
    {
        // No avatar is passed, so this drop is always a bare GameObject named after the item.
        HKDroper droper = Create(_id, _itemId, null);
        // Because it is not pickable, Update keeps it Idle even with the hero standing on it,
        // until other code sets it to Back.
        droper.canPickUp = false;
        droper.Launch(_fromPos, _toPos, _showFly);
        return droper;
    }

    void Update()
    {
        switch (currentActionType)
        {
            case ActionType.Fly:
                flyTime += Time.deltaTime;
                // Clamp01 holds the lerp at toPos on a frame that overshoots. For example, 0.4 s
                // elapsed plus a 0.2 s frame gives a fraction of 1.2, which is clamped to 1.
                transform.position = Vector3.Lerp(fromPos, toPos, Mathf.Clamp01(flyTime / FlyTime));
                if (flyTime >= FlyTime)
                {
                    currentActionType = ActionType.Idle;
                }
                break;
            case ActionType.Idle:
                // The hero is fetched every frame, so a hero that appears later is still noticed;
                // with no hero, nothing is picked up.
                HKHeroL hero = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero;
                if (canPickUp && null != hero && Vector3.Distance(hero.HKTransform.position, transform.position) <= PickUpRange)
                {
                    currentActionType = ActionType.Back;
                }
                break;
            case ActionType.Back:
                HKHeroL owner = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero;
                // With no hero, the target is 10 units above the drop's current position and is
                // recomputed each frame.
                Vector3 target = null != owner ? owner.HKTransform.position : transform.position + Vector3.up * 10f;
                Vector3 toTarget = target - transform.position;
                float step = BackSpeed * Time.deltaTime;
                // Snaps onto the target when it is within one step, so a long frame does not
                // overshoot; otherwise the drop moves step units toward the target.
                transform.position = toTarget.magnitude <= step ? target : transform.position + toTarget.normalized * step;
                // The 0.1 tolerance also ends on a partial step. For example, a drop 0.2 away that
                // moves a 0.167 step is left 0.033 away, which counts as arrived.
                if (Vector3.Distance(transform.position, target) < 0.1f)
                {
                    // Leaving Back and clearing canPickUp before the callback stops later frames
                    // from picking the drop up again before Destroy takes effect at the end of the
                    // frame.
                    currentActionType = ActionType.Idle;
                    canPickUp = false;
                    if (null != onPickUp)
                    {
                        onPickUp(this);
                    }
                    Destroy(gameObject);
                }
                break;
        }
    }
}
