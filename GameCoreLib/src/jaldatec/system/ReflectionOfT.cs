namespace jaldatec.system {
  using System;
  using System.Reflection;
  using UnityEngine;

  /// <summary>
  /// Reflection helpers over targets of type T: type tests and calls of a method by its name.
  /// </summary>
  public class Reflection<T> {

    private const BindingFlags k_flags = BindingFlags.Instance | BindingFlags.Static |
                                         BindingFlags.Public | BindingFlags.NonPublic;

    /// <summary>
    /// True when p_type is TBase or derives from (or implements) it; false for a null type.
    /// </summary>
    public static bool InheritFrom<TBase> (Type p_type) {
      if (p_type == null) { return false; }
      return typeof (TBase).IsAssignableFrom (p_type);
    }

    /// <summary>
    /// Calls the method named p_method on p_target with p_args and returns what it returns (null
    /// for a void method). The method may be private or declared on a base class; among overloads
    /// the one whose parameters accept the arguments is taken. A null target or an unknown method
    /// logs a warning and returns null.
    /// </summary>
    public static object Invoke (T p_target, string p_method, params object[] p_args) {
      if (p_target == null) {
        Debug.LogWarning ("Reflection> Target is null");
        return null;
      }
      if (p_args == null) { p_args = new object[0]; }

      MethodInfo method = FindMethod (p_target.GetType (), p_method, p_args);
      if (method == null) {
        Debug.LogWarning ("Reflection> [" + p_target.GetType ().Name + "] method [" + p_method + "] does not exist.");
        return null;
      }

      return method.Invoke (method.IsStatic ? null : (object) p_target, p_args);
    }

    /// <summary>
    /// Private methods are only found on the type that declares them, so the base types are
    /// searched one by one.
    /// </summary>
    private static MethodInfo FindMethod (Type p_type, string p_method, object[] p_args) {
      for (Type type = p_type; type != null; type = type.BaseType) {
        MethodInfo[] methods = type.GetMethods (k_flags | BindingFlags.DeclaredOnly);
        for (int i = 0; i < methods.Length; i++) {
          if (methods [i].Name == p_method && Accepts (methods [i].GetParameters (), p_args)) {
            return methods [i];
          }
        }
      }
      return null;
    }

    private static bool Accepts (ParameterInfo[] p_params, object[] p_args) {
      if (p_params.Length != p_args.Length) { return false; }
      for (int i = 0; i < p_params.Length; i++) {
        Type type = p_params [i].ParameterType;
        if (p_args [i] == null) {
          if (type.IsValueType && Nullable.GetUnderlyingType (type) == null) { return false; }
        } else if (!type.IsInstanceOfType (p_args [i])) {
          return false;
        }
      }
      return true;
    }
  }
}
