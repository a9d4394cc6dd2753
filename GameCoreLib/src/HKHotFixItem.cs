using System;
using System.Collections.Generic;
using System.Reflection;

/// <summary>
/// One hot-fix script bound to the object that carries it (a window, a bullet, a monster): the
/// script class named scriptName is looked up among the loaded assemblies and made once for the
/// owner (through a constructor that takes the owner when it has one, else its empty one).
/// methodList names the methods the script has, so callers run a hook only when the script
/// defines it. Value-type results come back boxed in a CLRSharp.VBox, as the script interpreter
/// hands them; a script or method that is missing gives null.
/// </summary>
public class HKHotFixItem
{
    private const BindingFlags MethodFlags = BindingFlags.Instance | BindingFlags.Static |
                                             BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

    public string scriptName;

    /// <summary>
    /// The type of the object that carries the script (typeof(HKUICommonWindow), ...).
    /// </summary>
    public Type ownerType;

    public object owner;

    /// <summary>
    /// The script's methods by name; empty when the script class is not found.
    /// </summary>
    public Dictionary<string, HKHotFixMethodItem> methodList = new Dictionary<string, HKHotFixMethodItem>();

    private readonly Type scriptType;
    private readonly object scriptInstance;

    public HKHotFixItem(string _scriptName, Type _ownerType, object _owner)
    {
        scriptName = _scriptName;
        ownerType = _ownerType;
        owner = _owner;

        scriptType = FindScriptType(_scriptName);
        if (scriptType == null)
        {
            UnityEngine.Debug.LogWarning("HKHotFixItem: no script class " + _scriptName);
            return;
        }

        scriptInstance = CreateScript(scriptType, _ownerType, _owner);

        // Overloads share one entry; the declaring type's own methods come first, so a script's
        // override is found before its base's.
        for (Type type = scriptType; type != null && type != typeof(object); type = type.BaseType)
        {
            foreach (MethodInfo method in type.GetMethods(MethodFlags))
            {
                HKHotFixMethodItem item;
                if (!methodList.TryGetValue(method.Name, out item))
                {
                    item = new ScriptMethod();
                    methodList.Add(method.Name, item);
                }
                ((ScriptMethod)item).overloads.Add(method);
            }
        }
    }

    /// <summary>
    /// Runs the script's method of that name that takes no parameters.
    /// </summary>
    public object ExecuteMethod(string _methodName)
    {
        return ExecuteMethodWithParams(_methodName, Type.EmptyTypes, new object[0]);
    }

    /// <summary>
    /// Runs the script's method of that name whose parameters are _types, with _params.
    /// </summary>
    public object ExecuteMethodWithParams(string _methodName, Type[] _types, object[] _params)
    {
        HKHotFixMethodItem item;
        if (_methodName == null || !methodList.TryGetValue(_methodName, out item))
        {
            return null;
        }

        MethodInfo method = ((ScriptMethod)item).Find(_types ?? Type.EmptyTypes);
        if (method == null)
        {
            return null;
        }
        if (!method.IsStatic && scriptInstance == null)
        {
            return null;
        }

        object result = method.Invoke(method.IsStatic ? null : scriptInstance, _params ?? new object[0]);
        if (result != null && result.GetType().IsValueType)
        {
            return new CLRSharp.VBox(result);
        }
        return result;
    }

    private static Type FindScriptType(string _scriptName)
    {
        if (string.IsNullOrEmpty(_scriptName))
        {
            return null;
        }

        foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
        {
            Type type = assembly.GetType(_scriptName, false);
            if (type != null)
            {
                return type;
            }
        }

        // A bare class name also finds a script declared inside a namespace.
        foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
        {
            Type[] types;
            try
            {
                types = assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException e)
            {
                types = e.Types;
            }
            foreach (Type type in types)
            {
                if (type != null && type.IsClass && type.Name == _scriptName)
                {
                    return type;
                }
            }
        }
        return null;
    }

    private static object CreateScript(Type _scriptType, Type _ownerType, object _owner)
    {
        // A static class keeps only static methods, so there is nothing to make.
        if (_scriptType.IsAbstract)
        {
            return null;
        }

        if (_ownerType != null)
        {
            ConstructorInfo withOwner = _scriptType.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
                null, new Type[] { _ownerType }, null);
            if (withOwner != null)
            {
                return withOwner.Invoke(new object[] { _owner });
            }
        }

        ConstructorInfo empty = _scriptType.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
            null, Type.EmptyTypes, null);
        return empty != null ? empty.Invoke(new object[0]) : null;
    }

    /// <summary>
    /// The overloads of one script method.
    /// </summary>
    private class ScriptMethod : HKHotFixMethodItem
    {
        public readonly List<MethodInfo> overloads = new List<MethodInfo>();

        public MethodInfo Find(Type[] _types)
        {
            foreach (MethodInfo method in overloads)
            {
                ParameterInfo[] parameters = method.GetParameters();
                if (parameters.Length != _types.Length)
                {
                    continue;
                }
                bool same = true;
                for (int i = 0; i < parameters.Length && same; i++)
                {
                    same = parameters[i].ParameterType == _types[i];
                }
                if (same)
                {
                    return method;
                }
            }
            return null;
        }
    }
}
