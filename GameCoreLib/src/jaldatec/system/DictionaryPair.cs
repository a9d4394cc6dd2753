/*
 * Declares one [Serializable], non-generic subclass of the generic DictionaryPair for each fixed
 * key and value type pairing, so that a field can name a closed concrete type for Unity's
 * serializer. The nested classes add no members, so each one only fixes the two type arguments.
 */
namespace jaldatec.system {
  using System;
  using UnityEngine;

  /// 字典对,用于序列化
  public class DictionaryPair {
    /// <summary>
    /// String-keyed variants, each paired with a Unity-serializable value type.
    /// </summary>
    [Serializable] public class StringString : DictionaryPair < string, string > { }
    [Serializable] public class StringObject : DictionaryPair < string, UnityEngine.Object > { }
    [Serializable] public class StringFloat  : DictionaryPair < string, float > { }
    [Serializable] public class StringInt    : DictionaryPair < string, int > { }
    [Serializable] public class StringColor   : DictionaryPair < string, Color > { }
    [Serializable] public class StringVector2 : DictionaryPair < string, Vector2 > { }
    [Serializable] public class StringVector3 : DictionaryPair < string, Vector3 > { }
    [Serializable] public class StringVector4 : DictionaryPair < string, Vector4 > { }
    [Serializable] public class StringRect   : DictionaryPair < string, Rect > { }
    [Serializable] public class StringAnimationCurve : DictionaryPair < string, AnimationCurve > { }

    /// <summary>
    /// Int-keyed variants, covering the same value types in the same order as the string list.
    /// </summary>
    [Serializable] public class IntString : DictionaryPair < int, string > { }
    [Serializable] public class IntObject  : DictionaryPair < int, UnityEngine.Object > { }
    [Serializable] public class IntFloat    : DictionaryPair < int, float > { }
    [Serializable] public class IntInt      : DictionaryPair < int, int > { }
    [Serializable] public class IntColor     : DictionaryPair < int, Color > { }
    [Serializable] public class IntVector2   : DictionaryPair < int, Vector2 > { }
    [Serializable] public class IntVector3   : DictionaryPair < int, Vector3 > { }
    [Serializable] public class IntVector4   : DictionaryPair < int, Vector4 > { }
    [Serializable] public class IntRect     : DictionaryPair < int, Rect > { }
    [Serializable] public class IntAnimationCurve : DictionaryPair < int, AnimationCurve > { }
  }
}
