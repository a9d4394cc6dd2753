using System;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The one T the game uses: GetInstance (and Instance) give the T already in the scene, else
/// make a GameObject named after T that carries one and keeps it across scene loads.
/// A T that is not a MonoBehaviour (HKRequestManager is reached this way too) is the one its own
/// static getInstance/GetInstance gives, else one made once with its parameterless constructor.
/// </summary>
public class HKSingletonMonoBehaviour<T> : MonoBehaviour where T : class
{
    private static T instance;

    public static T Instance
    {
        get { return GetInstance(); }
    }

    /// <summary>
    /// The same as GetInstance() (the older name some windows use).
    /// </summary>
    public static T _instance
    {
        get { return GetInstance(); }
    }

    public static T GetInstance()
    {
        if (instance == null)
        {
            if (typeof(MonoBehaviour).IsAssignableFrom(typeof(T)))
            {
                instance = FindObjectOfType(typeof(T)) as T;
                if (instance == null)
                {
                    GameObject owner = new GameObject(typeof(T).Name);
                    DontDestroyOnLoad(owner);
                    instance = owner.AddComponent(typeof(T)) as T;
                }
            }
            else
            {
                instance = OwnInstance();
            }
        }
        return instance;
    }

    private static T OwnInstance()
    {
        foreach (string name in new[] { "getInstance", "GetInstance" })
        {
            MethodInfo getter = typeof(T).GetMethod(name, BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy, null, Type.EmptyTypes, null);
            if (getter != null && typeof(T).IsAssignableFrom(getter.ReturnType))
            {
                return getter.Invoke(null, null) as T;
            }
        }
        return (T)Activator.CreateInstance(typeof(T), true);
    }
}
