/*
 * Base view whose virtual hooks for refresh, event-driven refresh, event registration and disposal
 * are all empty.
 */
using UnityEngine;

public class HKUIFaguanBaseView :MonoBehaviour
{

    public virtual void RefershData()
    {
   
    }

    public virtual void EventRefershData()
    {
      
    }

    
    public virtual void RegisterEvent()
    {
      
    }

    public virtual void Dispose()
    {

    }
}
