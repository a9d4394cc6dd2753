/*
 * Empty virtual hooks for refreshing, registering events and disposing, which role-info sub-views
 * override.
 */
using UnityEngine;

public class HKRoleInfoViewBase : MonoBehaviour
{
    public virtual void RefershData()
    {
    }

    public virtual void RegisterEvent()
    {
    }

    public virtual void Dispose()
    {
    }
}
