/*
 * Steps a trap through three child objects. Enable shows objs[0], then swaps to objs[1] after
 * StartTime seconds. Close hides objs[1], shows objs[2] and destroys this object one second later.
 */
using UnityEngine;

public class DoorTrap_Temp : HKTrapBase
{
    public float StartTime = 0.5f;
    public GameObject[] objs;
    void Enable() 
    {
        // Enable needs exactly three objects and otherwise does nothing.
        if (objs.Length != 3) 
        {
            return;
        }
        objs[0].SetActive(true);
        HKSingletonMonoBehaviour<HKToolsUtil>.GetInstance().DelayExecute(StartTime, delegate()
        {
            objs[0].SetActive(false);
            objs[1].SetActive(true);
        });
    }
    void Close() 
    {
        objs[1].SetActive(false);
        objs[2].SetActive(true);
        HKSingletonMonoBehaviour<HKToolsUtil>.GetInstance().DelayExecute(1, delegate()
        {
            if (gameObject != null)
            {
                Destroy(gameObject);
            }
        });
    }
}
