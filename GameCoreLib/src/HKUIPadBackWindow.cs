/*
 * Keeps the GameObject of the last instance to start in a static field, so the static Open and
 * Close can show or hide it from anywhere; before any instance starts, they only log.
 */
using UnityEngine;

public class HKUIPadBackWindow : MonoBehaviour
{
    private static GameObject instance;

    private void Start()
    {
        instance = gameObject;
    }
    public static void Open()
    {
        if (instance != null)
        {
            instance.SetActive(true);
        }

        HKDebug.Log("HKUIPadBackWindow :Open" + " State:" + (instance != null && instance.activeSelf), "g", "HKDEBUG");
    }

    public static void Close()
    {
        if (instance != null)
        {
            instance.SetActive(false);
        }

        HKDebug.Log("HKUIPadBackWindow Close :" + "State:" + (instance != null && instance.activeSelf), "g", "HKDEBUG");
    }
}
