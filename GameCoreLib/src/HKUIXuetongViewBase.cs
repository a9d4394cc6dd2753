/*
 * Base view component whose virtual refresh, registration and close hooks are empty by default.
 */
using UnityEngine;

public class HKUIXuetongViewBase : MonoBehaviour
{
    public virtual void RefershData()
    {
    }

    public virtual void RegisterEvent()
    {
    }

    public virtual void OnClose()
    {
    }

    public virtual void EventRefershData()
    {
    }
}
