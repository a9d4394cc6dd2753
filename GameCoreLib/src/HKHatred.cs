/*
 * Tracks which sprites hold aggro on an owner sprite and raises enter-fight and exit-fight
 * callbacks. Init registers the instance in a static list that every tracker shares. ChangeTarget
 * then adds the owner to the target's list, or, when the target is null, removes the owner from
 * every registered list. Remove stamps LastUpdateTime, which isFighting compares against the
 * current time. Init must run before ChangeTarget, because ChangeTarget uses owner.
 */
using System.Collections.Generic;

public class HKHatred
{
    private HKSpriteL owner;
    float LastUpdateTime = 0;

    List<HKSpriteL> HKHatredList = new List<HKSpriteL>();

    /// <summary>
    /// Shared by every instance; ChangeTarget walks it to detach an owner from all other trackers
    /// at once.
    /// </summary>
    static List<HKHatred> AllHatredList = new List<HKHatred>();

    List< System.Action > EnterFightEvents = new List<System.Action>();
    List< System.Action > ExsitFightEvents = new List<System.Action>();

    public bool isFighting
    {
        get
        {
            // Counts as fighting when the list is non-empty and more than 3 seconds have passed
            // since the last Remove, or when the owner has a current target. For 3 seconds after a
            // removal, a non-empty list alone does not count.
            if(UnityEngine.Time.time - LastUpdateTime > 3 && HKHatredList.Count != 0)
            {
                return true;
            }
            if(owner.Behavior != null && owner.Behavior.targetSpriteL != null )
            {
                return true;
            }
            return false;
        }
    }

    public void Init(HKSpriteL _owner)
    {
        // Drops the trackers whose owner has been destroyed before registering; repeated Init
        // calls never add this instance twice.
        AllHatredList.RemoveAll(item => item.owner == null);
        if (AllHatredList.Contains(this) == false)
        {
            AllHatredList.Add(this);
        }
        owner = _owner;
    }


    void Add(HKSpriteL _target)
    {
        if(HKHatredList.Contains(_target) == false)
        {
            // Enter callbacks run before the target is appended, so isFighting is evaluated
            // against the list as it stood.
            if(isFighting == false)
            {
                foreach (var item in EnterFightEvents)
                {
                    item();
                }
            }
            HKHatredList.Add(_target);
        }
    }

    void Remove(HKSpriteL _target)
    {
        if(HKHatredList.Contains(_target))
        {
            HKHatredList.Remove(_target);
            // Exit callbacks fire only when the list just became empty; removing a sprite that is
            // absent fires nothing but still refreshes LastUpdateTime.
            if (HKHatredList.Count == 0)
            {
                foreach (var item in ExsitFightEvents)
                {
                    item();
                }
            }
        }
        LastUpdateTime = UnityEngine.Time.time;
    }
    /// <summary>
    /// 主动换目标，调用此方法，会自动将之前的目标与现在的分离
    /// </summary>
    /// <param name="_target"></param>
    public void ChangeTarget(HKSpriteL _target)
    {
        if (_target == null || _target.Behavior == null)
        {
            // A null target, or one without Behavior, removes the owner from every registered
            // hatred list whose owner still lives, which can fire exit callbacks elsewhere.
            AllHatredList.RemoveAll(item => item.owner == null);
            foreach (var item in AllHatredList)
            {
                item.Remove(owner);
            }
        }
        else
        {
            _target.Behavior.Hatred.Add(owner);
        }
        // This check comes after the hatred update but before targetSpriteL is assigned, so a new
        // target fires enter callbacks unless something else already marks the owner as fighting.
        if(isFighting == false)
        {
            foreach (var item in EnterFightEvents)
            {
                item();
            }
        }
        // Requires owner.Behavior to be non-null.
        owner.Behavior.targetSpriteL = _target;
    }

    public void AddEnterFightEvent(System.Action _action)
    {
        // A delegate that is already registered is ignored, so each callback runs at most once per
        // event.
        if(EnterFightEvents.Contains(_action) == false)
        {
            EnterFightEvents.Add(_action);
        }
    }
    public void RemoveEnterFightEvent(System.Action _action)
    {
        if (EnterFightEvents.Contains(_action) == true)
        {
            EnterFightEvents.Remove(_action);
        }
    }

    public void AddExsitFightEvent(System.Action _action)
    {
        if(ExsitFightEvents.Contains(_action) == false)
        {
            ExsitFightEvents.Add(_action);
        }
    }
    public void RemoveExsitFightEvent(System.Action _action)
    {
        if (ExsitFightEvents.Contains(_action) == true)
        {
            ExsitFightEvents.Remove(_action);
        }
    }
}
