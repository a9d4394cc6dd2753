/*
 * Stores, in a form Unity can serialize, a call to a named method on a component of a GameObject,
 * along with typed argument values, and performs that call through reflection. Add turns each
 * reflected parameter into a typed Arg, puts it in the list for its kind and records its name in
 * order. The indexer finds an Arg by name across those lists, and Arguments rebuilds the parameter
 * order from the recorded names. HasReturn and Invoke both resolve the component by Script, build
 * matching Type and value arrays from Arguments, and choose the overload with GetMethod on
 * MethodName.
 */
namespace jaldatec.system {
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using UnityEngine;
  using System.Reflection;

  /// <summary>
  /// Each argument kind has its own list because Unity serializes list elements by their declared
  /// class. A single list of the base Arg would drop the Value fields of subclasses.
  /// </summary>
  [System.Serializable]
  public class InvokeData {
    [UnityEngine.SerializeField] internal GameObject Target;
    [UnityEngine.SerializeField] internal string Script;
    [UnityEngine.SerializeField] internal string Method;
    /// <summary>
    /// Holds parameter names in declaration order. This is the only record of order, since the
    /// values are spread across the typed lists, and the names are also the keys the indexer
    /// matches.
    /// </summary>
    [UnityEngine.SerializeField] private List < string > m_argumentOrder;
    [UnityEngine.SerializeField] private List < InvokeData.BoolArg > m_bool;
    [UnityEngine.SerializeField] private List < InvokeData.ColorArg > m_color;
    [UnityEngine.SerializeField] private List < InvokeData.IntArg > m_int;
    [UnityEngine.SerializeField] private List < InvokeData.FloatArg > m_float;
    [UnityEngine.SerializeField] private List < InvokeData.Vector3Arg > m_vector3;
    [UnityEngine.SerializeField] private List < InvokeData.Vector2Arg > m_vector2;
    [UnityEngine.SerializeField] private List < InvokeData.StringArg > m_string;
    [UnityEngine.SerializeField] private List < InvokeData.EnumArg > m_enum;
    [UnityEngine.SerializeField] private List < InvokeData.ObjectArg > m_Object;
    /// <summary>
    /// Holds parameters of kinds Add does not recognise, whose base Arg reports type object and
    /// value null.
    /// </summary>
    [UnityEngine.SerializeField] private List < InvokeData.Arg > m_undef;
    /// <summary>
    /// Creates every list up front so that Add, the indexer and Clear need no null checks. Script
    /// keeps its default value.
    /// </summary>
    internal InvokeData () {
      this.Method = string.Empty;
      this.Target = null;
      this.m_argumentOrder = new List < string > ();
      this.m_bool = new List < InvokeData.BoolArg > ();
      this.m_int = new List < InvokeData.IntArg > ();
      this.m_color = new List < InvokeData.ColorArg > ();
      this.m_float = new List < InvokeData.FloatArg > ();
      this.m_vector2 = new List < InvokeData.Vector2Arg > ();
      this.m_vector3 = new List < InvokeData.Vector3Arg > ();
      this.m_string = new List < InvokeData.StringArg > ();
      this.m_Object = new List < InvokeData.ObjectArg > ();
      this.m_undef = new List < InvokeData.Arg > ();
      this.m_enum = new List < InvokeData.EnumArg > ();
    }

    /// <summary>
    /// Searches the lists in a fixed order (int, bool, color, enum, float, vector2, vector3,
    /// string, Object, undef) and returns the first Arg whose Name equals name, or null. Add
    /// ignores duplicate names, so a name it adds lives in one list only.
    /// </summary>
    internal InvokeData.Arg this[string name] {
      get {
        InvokeData.Arg arg = this.m_int.Find (it => it.Name == name);
        if (arg != null) {
          return arg;
        }
        arg = this.m_bool.Find (it => it.Name == name);
        if (arg != null) {
          return arg;
        }
        arg = this.m_color.Find (it => it.Name == name);
        if (arg != null) {
          return arg;
        }
        arg = this.m_enum.Find (it => it.Name == name);
        if (arg != null) {
          return arg;
        }
        arg = this.m_float.Find (it => it.Name == name);
        if (arg != null) {
          return arg;
        }
        arg = this.m_vector2.Find (it => it.Name == name);
        if (arg != null) {
          return arg;
        }
        arg = this.m_vector3.Find (it => it.Name == name);
        if (arg != null) {
          return arg;
        }
        arg = this.m_string.Find (it => it.Name == name);
        if (arg != null) {
          return arg;
        }
        arg = this.m_Object.Find (it => it.Name == name);
        if (arg != null) {
          return arg;
        }
        arg = this.m_undef.Find (it => it.Name == name);
        if (arg != null) {
          return arg;
        }
        return null;
      }
    }

    /// <summary>
    /// Returns the text before the first '[', so "Play[2]" gives "Play". A Method without '[' is
    /// returned whole.
    /// </summary>
    internal string MethodName { get { if (this.Method.Contains ("[")) { return this.Method.Split (new[] { '[' }) [0]; } else { return this.Method; } } }
    /// <summary>
    /// Parses the text after the first '[' with every ']' removed, so "Play[2]" gives 2. Empty or
    /// non-numeric text such as "Play[]" or "Play[x]" gives 0, as does a name without '['.
    /// </summary>
    internal int MethodId {
      get {
        if (this.Method.Contains ("[")) {
          string str = this.Method.Split (new[] { '[' }) [1].Replace ("]", string.Empty);
          int o = 0;
          if (int.TryParse (str, out o)) { return o; } else { return 0; }
        } else { return 0; }
      }
    }

    /// <summary>
    /// True only when the target, the component and an overload matching the argument types all
    /// exist and that overload returns something other than void. Any missing piece yields false.
    /// </summary>
    internal bool HasReturn {
      get {
        // UnityEngine.Object's bool conversion also treats a destroyed GameObject as missing.
        if (!Target) { return false; }
        Component com = Target.GetComponent (Script);
        if (!com) { return false; }
        List < Type > types = new List < Type > ();
        List < object > args = new List < object > ();
        var ps = this.Arguments;
        for (int i = 0; i < ps.Count; i++) {
          types.Add (ps [i].Type);
          args.Add (ps [i].RawValue);
        }

        // GetMethod matches the exact Type array, so an unrecognised argument whose Type is object
        // matches only a parameter declared as object.
        var method = com.GetType ().GetMethod (this.MethodName, types.ToArray ());
        if (method == null) { return false; }
        return method.ReturnType != typeof (void);
      }
    }

    /// <summary>
    /// Maps each recorded name through the indexer, giving the Args in parameter order. A new list
    /// is built on every call, but the Arg objects in it are the stored ones.
    /// </summary>
    internal List < InvokeData.Arg > Arguments {
      get {
        var list = new List < InvokeData.Arg > ();
        for (int i = 0; i < m_argumentOrder.Count; i++) {
          list.Add (this [m_argumentOrder [i]]);
        }

        return list;
      }
    }

    /// <summary>
    /// Ignores a parameter whose name already has an Arg, even if its type differs, so the first
    /// Add for a name wins.
    /// </summary>
    internal void Add (ParameterInfo p_param) {
      InvokeData.Arg ag = this [p_param.Name];
      if (ag != null) { return; }
      m_argumentOrder.Add (p_param.Name);

      // Collapses every enum to System.Enum so one case handles them all, while the real enum type
      // still goes to EnumArg.
      Type type = p_param.ParameterType;
      if (type.IsEnum) {
        type = typeof (Enum);
      }

      // Sends any type that InheritFrom reports as deriving from UnityEngine.Object (for example
      // Transform) to ObjectArg. The exact full name is kept in ObjectTypeName so GetMethod can
      // later match the declared parameter type.
      var tmpName = type.FullName;
      if (Reflection < object >.InheritFrom < UnityEngine.Object > (type)) {
        tmpName = "UnityEngine.Object";
      }

      switch (tmpName) {
        case "System.Int32":
          ag = new InvokeData.IntArg ();
          m_int.Add (ag as InvokeData.IntArg);
          break;
        case "System.Single":
          ag = new InvokeData.FloatArg ();
          m_float.Add (ag as InvokeData.FloatArg);
          break;
        case "System.String":
          ag = new InvokeData.StringArg ();
          m_string.Add (ag as InvokeData.StringArg);
          break;
        case "UnityEngine.Object":
          ag = new InvokeData.ObjectArg ();
          var objArg = ag as InvokeData.ObjectArg;
          objArg.ObjectTypeName = type.FullName;
          m_Object.Add (ag as InvokeData.ObjectArg);
          break;
        case "UnityEngine.Color":
          ag = new InvokeData.ColorArg ();
          m_color.Add (ag as InvokeData.ColorArg);
          break;
        case "UnityEngine.Vector3":
          ag = new InvokeData.Vector3Arg ();
          m_vector3.Add (ag as InvokeData.Vector3Arg);
          break;
        case "UnityEngine.Vector2":
          ag = new InvokeData.Vector2Arg ();
          m_vector2.Add (ag as InvokeData.Vector2Arg);
          break;
        case "System.Enum":
          ag = new InvokeData.EnumArg (p_param.ParameterType);
          m_enum.Add (ag as InvokeData.EnumArg);
          break;
        case "System.Boolean":
          ag = new InvokeData.BoolArg ();
          m_bool.Add (ag as InvokeData.BoolArg);
          break;
        // Other types, such as double, long or arrays, get a base Arg, and Invoke passes null with
        // type object for them.
        default:
          ag = new InvokeData.Arg ();
          m_undef.Add (ag);
          break;
      }

      // The name is set after the switch so that every branch, including default, gets it.
      ag.Name = p_param.Name;
    }

    /// <summary>
    /// Returns Method, Target and all argument lists to their constructed state. Script is left
    /// unchanged.
    /// </summary>
    internal void Clear () {
      Method = string.Empty;
      Target = null;
      m_argumentOrder.Clear ();
      m_bool.Clear ();
      m_color.Clear ();
      m_int.Clear ();
      m_float.Clear ();
      m_vector2.Clear ();
      m_vector3.Clear ();
      m_string.Clear ();
      m_Object.Clear ();
      m_undef.Clear ();
      m_enum.Clear ();
    }

    /// <summary>
    /// Returns the called method's result, boxed for value types. It returns null when the method
    /// is void, or after a logged warning when the target, the component or a matching method is
    /// missing.
    /// </summary>
    public object Invoke () {
      if (this.Target == null) {
        Debug.LogWarning ("InvokeData> Target is null");
        return null;
      }
      Component com = Target.GetComponent (Script);
      if (com == null) {
        Debug.LogWarning ("InvokeData> Target [" + Target.name + "] does not contains script [" + Script + "]");
        return null;
      }
      List < Type > types = new List < Type > ();
      List < object > args = new List < object > ();
      var ps = this.Arguments;
      for (int i = 0; i < ps.Count; i++) {
        types.Add (ps [i].Type);
        args.Add (ps [i].RawValue);
      }

      var method = com.GetType ().GetMethod (this.MethodName, types.ToArray ());
      if (method == null) {
        Debug.LogWarning ("InvokeData> Target [" + Target.name + "][" + Script + "] method [" + Method + "] does not exist.");
        return null;
      }
      // The component instance is passed as the receiver, and the values are passed in the order
      // set by m_argumentOrder.
      return method.Invoke (com, args.ToArray ());
    }

    /// <summary>
    /// Base for all argument kinds. Name must equal the reflected parameter name, because both the
    /// indexer and m_argumentOrder look it up by that name.
    /// </summary>
    [System.Serializable]
    internal class Arg {
      public string Name;
      public virtual Type Type { get { return typeof (object); } }
      public virtual object RawValue { get { return null; } }
    }

    [System.Serializable]
    internal class BoolArg : InvokeData.Arg {
      public bool Value;
      public override Type Type { get { return typeof (bool); } }
      public override object RawValue { get { return this.Value; } }

    }

    [System.Serializable]
    internal class IntArg : InvokeData.Arg {
      public int Value;
      public override Type Type { get { return typeof (int); } }
      public override object RawValue { get { return this.Value; } }
    }

    [System.Serializable]
    internal class FloatArg : InvokeData.Arg {
      public float Value;
      public override Type Type { get { return typeof (float); } }
      public override object RawValue { get { return this.Value; } }
    }

    [System.Serializable]
    internal class Vector2Arg : InvokeData.Arg {
      public Vector2 Value;
      public override Type Type { get { return typeof (Vector2); } }
      public override object RawValue { get { return this.Value; } }

    }

    [System.Serializable]
    internal class Vector3Arg : InvokeData.Arg {
      public Vector3 Value;
      public override Type Type { get { return typeof (Vector3); } }
      public override object RawValue { get { return this.Value; } }

    }

    [System.Serializable]
    internal class ColorArg : InvokeData.Arg {
      public Color Value;
      public override Type Type { get { return typeof (Color); } }
      public override object RawValue { get { return this.Value; } }

    }

    [System.Serializable]
    internal class StringArg : InvokeData.Arg {
      public string Value;
      public override Type Type { get { return typeof (string); } }
      public override object RawValue { get { return this.Value; } }
    }

    /// <summary>
    /// Value is stored as UnityEngine.Object, but Type reports the declared parameter type, so an
    /// overload taking a subclass can still be found.
    /// </summary>
    [System.Serializable]
    internal class ObjectArg : InvokeData.Arg {
      public UnityEngine.Object Value;
      public string ObjectTypeName;
      /// <summary>
      /// Resolved-type cache. As a private field without SerializeField, Unity does not serialize
      /// it, so it is rebuilt after loading.
      /// </summary>
      private Type p_type;

      /// <summary>
      /// Asks each loaded assembly for ObjectTypeName until one returns a type; the continue skips
      /// the rest after the first hit. If no assembly knows the name, it falls back to
      /// UnityEngine.Object, and either result is cached.
      /// </summary>
      public override System.Type Type {
        get {
          if (p_type != null) { return p_type; }
          var asses = System.AppDomain.CurrentDomain.GetAssemblies ();
          Type tmp = null;
          foreach (var ass in asses) {
            if (tmp != null) { continue; }
            tmp = ass.GetType (this.ObjectTypeName);
          }

          return p_type = tmp ?? typeof (UnityEngine.Object);
        }
      }
      public override object RawValue { get { return this.Value; } }
    }

    [System.Serializable]
    internal class EnumArg : InvokeData.Arg {
      /// <summary>
      /// Holds the enum's value as an int, while the enum type itself is described separately by
      /// EnumTypeName and EnumType.
      /// </summary>
      public int Value;
      public string EnumTypeName;
      /// <summary>
      /// Unity does not serialize System.Type, so after loading this is null and is found again
      /// from EnumTypeName.
      /// </summary>
      public System.Type EnumType;
      public EnumArg (System.Type p_type) {
        this.EnumTypeName = p_type.FullName;
        this.EnumType = p_type;
      }
      public override Type Type {
        get {
          // Resolves lazily through the loaded assemblies, stopping at the first match. If none is
          // found, null is returned and the lookup is tried again on the next call.
          if (EnumType == null && !string.IsNullOrEmpty (EnumTypeName)) {
            foreach (var ass in System.AppDomain.CurrentDomain.GetAssemblies ()) {
              EnumType = ass.GetType (EnumTypeName);
              if (EnumType != null) { break; }
            }
          }
          return EnumType;
        }
      }
      public override object RawValue { get { return this.Value; } }
    }
  }
}
