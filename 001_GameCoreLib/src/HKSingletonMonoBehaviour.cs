using UnityEngine;

/// <summary>
/// The one T the game uses: GetInstance (and Instance) give the T already in the scene, else
/// make a GameObject named after T that carries one and keeps it across scene loads.
/// </summary>
public class HKSingletonMonoBehaviour<T> : MonoBehaviour where T : MonoBehaviour
{
    private static T instance;

    // The same instance, under the name some callers use.
    public static T _instance { get { return GetInstance(); } }

    public static T Instance
    {
        get { return GetInstance(); }
    }

    public static T GetInstance()
    {
        if (instance == null)
        {
            instance = FindObjectOfType<T>();
            if (instance == null)
            {
                GameObject owner = new GameObject(typeof(T).Name);
                DontDestroyOnLoad(owner);
                instance = owner.AddComponent<T>();
            }
        }
        return instance;
    }
}
