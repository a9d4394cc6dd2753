/*
 * Provides empty virtual refresh, event-registration and dispose hooks for subclasses to override.
 */
using UnityEngine;

public class HKUITequanViewBase : MonoBehaviour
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
