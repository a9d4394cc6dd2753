// Stand-in for the xLua runtime: ObjectTranslator, moves values between C# and a Lua stack. Nil,
// booleans, numbers and strings go across as Lua values; any other C# object goes across as a
// userdata holding an index into this translator's table of objects, released when Lua collects it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using KeraLua;
using KLua = KeraLua.Lua;

namespace XLua
{
    public partial class ObjectTranslator
    {
        const string ObjectMetaTable = "xlua_csobj";

        readonly LuaEnv luaEnv;
        readonly Dictionary<int, object> objects = new Dictionary<int, object>();
        int nextObjectIndex = 1;

        // __gc of object userdata; static so it outlives every state (it runs while a state closes).
        static readonly LuaFunction collectObject = CollectObject;
        static readonly Dictionary<int, WeakReference<ObjectTranslator>> translators = new Dictionary<int, WeakReference<ObjectTranslator>>();
        static int lastTranslatorId;

        // An object userdata's block holds this id, then the object's index.
        readonly int translatorId;
        static Type delegateBridgeType;

        public ObjectTranslator(LuaEnv luaEnv, IntPtr L)
        {
            this.luaEnv = luaEnv;
            lock (translators)
            {
                translatorId = ++lastTranslatorId;
                translators[translatorId] = new WeakReference<ObjectTranslator>(this);
            }
            KLua s = LuaDLL.Lua.State(L);
            s.NewMetaTable(ObjectMetaTable);
            s.PushCFunction(collectObject);
            s.SetField(-2, "__gc");
            s.Pop(1);
        }

        public void PushAny(IntPtr L, object o)
        {
            KLua s = LuaDLL.Lua.State(L);
            switch (o)
            {
                case null:
                    s.PushNil();
                    return;
                case bool b:
                    s.PushBoolean(b);
                    return;
                case string str:
                    s.PushString(str);
                    return;
                case byte[] bytes:
                    s.PushBuffer(bytes);
                    return;
                case sbyte or byte or short or ushort or int or uint or long or char:
                    s.PushInteger(Convert.ToInt64(o));
                    return;
                case ulong ul:
                    s.PushInteger(unchecked((long)ul));
                    return;
                case float or double:
                    s.PushNumber(Convert.ToDouble(o));
                    return;
            }
            int index;
            lock (objects)
            {
                index = nextObjectIndex++;
                objects[index] = o;
            }
            IntPtr block = s.NewUserData(2 * sizeof(int));
            Marshal.WriteInt32(block, translatorId);
            Marshal.WriteInt32(block, sizeof(int), index);
            s.SetMetaTable(ObjectMetaTable);
        }

        public void Push<T>(IntPtr L, T o)
        {
            PushAny(L, o);
        }

        // A decimal goes across as an object, so it keeps its own precision.
        public void PushDecimal(IntPtr L, decimal val)
        {
            PushAny(L, val);
        }

        /// <summary>
        /// The Lua value at index as the given type: nil gives null (a value type's default), numbers,
        /// booleans and strings are converted, an object userdata gives its object, a function gives
        /// a delegate for a delegate type, and a sequence table gives an array or List. A value that
        /// can't be taken as the type gives null (default).
        /// </summary>
        public object GetObject(IntPtr L, int index, Type type)
        {
            KLua s = LuaDLL.Lua.State(L);
            object value = null;
            Type target = Nullable.GetUnderlyingType(type) ?? type;
            switch (s.Type(index))
            {
                case LuaType.Boolean:
                    value = s.ToBoolean(index);
                    break;
                case LuaType.Number:
                    value = s.IsInteger(index) ? (object)s.ToInteger(index) : s.ToNumber(index);
                    if (target.IsEnum)
                    {
                        return Enum.ToObject(target, Convert.ToInt64(value));
                    }
                    if (target.IsPrimitive || target == typeof(decimal))
                    {
                        return Convert.ChangeType(value, target);
                    }
                    break;
                case LuaType.String:
                    if (target == typeof(byte[]))
                    {
                        return s.ToBuffer(index, false);
                    }
                    value = s.ToString(index, false);
                    break;
                case LuaType.UserData:
                    value = ObjectAt(s, index);
                    break;
                case LuaType.Function:
                    if (typeof(Delegate).IsAssignableFrom(target))
                    {
                        return CreateDelegate(s, index, target);
                    }
                    break;
                case LuaType.Table:
                    return TableToList(L, s, index, target);
            }
            if (value != null && target.IsInstanceOfType(value))
            {
                return value;
            }
            return type.IsValueType && Nullable.GetUnderlyingType(type) == null ? Activator.CreateInstance(type) : null;
        }

        public void Get<T>(IntPtr L, int index, out T v)
        {
            v = (T)GetObject(L, index, typeof(T));
        }

        public T GetDelegate<T>(IntPtr L, int index) where T : class
        {
            return GetObject(L, index, typeof(T)) as T;
        }

        object ObjectAt(KLua s, int index)
        {
            IntPtr block = s.TestUserData(index, ObjectMetaTable);
            if (block == IntPtr.Zero)
            {
                return null;
            }
            lock (objects)
            {
                objects.TryGetValue(Marshal.ReadInt32(block, sizeof(int)), out object o);
                return o;
            }
        }

        object TableToList(IntPtr L, KLua s, int index, Type target)
        {
            Type element = target.IsArray ? target.GetElementType()
                : target.IsGenericType && target.GetGenericTypeDefinition() == typeof(List<>) ? target.GetGenericArguments()[0]
                : null;
            if (element == null)
            {
                return target.IsValueType ? Activator.CreateInstance(target) : null;
            }
            index = s.AbsIndex(index);
            IList list = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(element));
            long length = s.RawLen(index);
            for (long i = 1; i <= length; i++)
            {
                s.RawGetInteger(index, i);
                list.Add(GetObject(L, -1, element));
                s.Pop(1);
            }
            if (!target.IsArray)
            {
                return list;
            }
            Array array = Array.CreateInstance(element, list.Count);
            list.CopyTo(array, 0);
            return array;
        }

        // A delegate of the given type that calls the Lua function at index, made through the game's
        // generated DelegateBridge; null when the bridge has no adapter for that type.
        Delegate CreateDelegate(KLua s, int index, Type delegateType)
        {
            if (delegateBridgeType == null)
            {
                delegateBridgeType = AppDomain.CurrentDomain.GetAssemblies()
                    .Select(a => a.GetType("XLua.DelegateBridge", false))
                    .FirstOrDefault(t => t != null && typeof(DelegateBridgeBase).IsAssignableFrom(t));
                if (delegateBridgeType == null)
                {
                    return null;
                }
            }
            return CreateDelegateBridge(s.Handle, index, delegateBridgeType).GetDelegateByType(delegateType);
        }

        // A bridge of the given type (the game's generated DelegateBridge) over the Lua function at
        // index, which it keeps by a registry reference.
        internal DelegateBridgeBase CreateDelegateBridge(IntPtr L, int index, Type bridgeType)
        {
            KLua s = LuaDLL.Lua.State(L);
            s.PushCopy(index);
            DelegateBridgeBase bridge = (DelegateBridgeBase)Activator.CreateInstance(bridgeType);
            bridge.luaReference = s.Ref(LuaRegistry.Index);
            bridge.luaEnv = luaEnv;
            return bridge;
        }

        // __gc of an object userdata: the translator lets go of the object. It also runs while a
        // collected LuaEnv's state is closed, when KeraLua's wrapper for the state is gone, so it
        // reads the block through the C API directly and finds its translator by the id there.
        static int CollectObject(IntPtr L)
        {
            IntPtr block = lua_touserdata(L, 1);
            if (block == IntPtr.Zero)
            {
                return 0;
            }
            ObjectTranslator translator = null;
            lock (translators)
            {
                WeakReference<ObjectTranslator> entry;
                if (translators.TryGetValue(Marshal.ReadInt32(block), out entry))
                {
                    entry.TryGetTarget(out translator);
                }
            }
            if (translator != null)
            {
                lock (translator.objects)
                {
                    translator.objects.Remove(Marshal.ReadInt32(block, sizeof(int)));
                }
            }
            return 0;
        }

        [DllImport("lua54", CallingConvention = CallingConvention.Cdecl)]
        static extern IntPtr lua_touserdata(IntPtr L, int index);
    }
}
