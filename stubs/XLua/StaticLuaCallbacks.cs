// Stand-in for the xLua runtime: StaticLuaCallbacks, the C functions behind what LuaEnv gives Lua:
// CS.<Namespace>.<Class> (import_type) and xlua.hotfix (the setting of a class's hot-fix fields).
// No C# exception and no Lua error is raised across the C# frames: a failure comes back as a
// value for the Lua side to handle.
using System;
using System.Reflection;
using KeraLua;
using KLua = KeraLua.Lua;

namespace XLua
{
    public static class StaticLuaCallbacks
    {
        internal static readonly LuaFunction ImportTypeFunction = ImportType;
        internal static readonly LuaFunction HotfixFunction = Hotfix;

        // import_type(fullName): the C# type of that full name in the loaded assemblies, or nil.
        static int ImportType(IntPtr L)
        {
            KLua s = KLua.FromIntPtr(L);
            try
            {
                string name = s.ToString(1, false);
                foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
                {
                    Type type = name == null ? null : assembly.GetType(name, false);
                    if (type != null)
                    {
                        LuaEnv.FromState(s).translator.PushAny(L, type);
                        return 1;
                    }
                }
            }
            catch (Exception)
            {
                // A name that is no type name (Assembly.GetType rejects its syntax) names no type.
            }
            s.PushNil();
            return 1;
        }

        // hotfix(class, methodName, function): sets each static hot-fix field of the class for the
        // method (__Hotfix0_<method>, __Hotfix1_<method>, ... one per overload; _c__Hotfix<i>_ctor
        // for ".ctor") to one bridge over the function, or to null when the function is nil.
        // Returns nothing, or the message of what went wrong.
        static int Hotfix(IntPtr L)
        {
            KLua s = KLua.FromIntPtr(L);
            string message;
            try
            {
                LuaEnv env = LuaEnv.FromState(s);
                Type type = env.translator.GetObject(L, 1, typeof(Type)) as Type;
                string method = s.Type(2) == LuaType.String ? s.ToString(2, false) : null;
                bool remove = s.IsNil(3);
                if (type == null || method == null || (!remove && s.Type(3) != LuaType.Function))
                {
                    message = "xlua.hotfix(class, methodName, function): wants a CS class, a method name and a function or nil";
                }
                else
                {
                    string prefix = method == ".ctor" ? "_c__Hotfix" : "__Hotfix";
                    string name = method == ".ctor" ? "ctor" : method;
                    DelegateBridgeBase bridge = null;
                    int count = 0;
                    FieldInfo field;
                    while ((field = type.GetField(prefix + count + "_" + name, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)) != null)
                    {
                        if (!remove && bridge == null)
                        {
                            bridge = env.translator.CreateDelegateBridge(L, 3, field.FieldType);
                        }
                        field.SetValue(null, bridge);
                        count++;
                    }
                    if (count > 0)
                    {
                        return 0;
                    }
                    message = "xlua.hotfix: " + type.FullName + " has no hot-fix field for " + method;
                }
            }
            catch (Exception e)
            {
                message = "xlua.hotfix: " + e.Message;
            }
            s.PushString(message);
            return 1;
        }
    }
}
