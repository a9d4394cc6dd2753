/*
 * Lets fixed C# method signatures call one Lua function held by this bridge, so these methods can
 * stand behind C# delegates. Each method takes the Lua environment's lock and prepares the stack
 * through pcall_prepare. It then pushes its parameters in declaration order and runs PCall with
 * matching argument and result counts. It converts at most one result back to C#, then cuts the
 * stack back to the slot below the error handler. The lock, the raw state pointer and the
 * translator are shared across the environment, so each of these steps runs while the lock is
 * held.
 */
using System;

namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        
        
        /// <summary>
        /// Pushes three arguments: the object through PushAny, the enum through the translator's
        /// Push overload for that type, and the bool as a native Lua boolean. Zero results are
        /// requested, so any values the Lua function returns are dropped by pcall and nothing is
        /// read back.
        /// </summary>
        public void __Gen_Delegate_Imp969(object p0, HKUIDefine.WindowType p1, bool p2)
        {
            // The lock belongs to the shared environment, so calls from different threads into the
            // same Lua state are serialized. Monitor is reentrant, so a nested call on the same
            // thread that reaches another bridge method does not block itself.
            object luaEnvLock = this.luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(luaEnvLock);
            try
            {
				IntPtr L = luaEnv.rawL;
                // errFunc is the stack index of the error handler, and the function to call sits
                // just above it. That is why a result, when one is requested, is read from errFunc
                // + 1, and why the stack is later cut back to errFunc - 1.
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                LuaDLL.Lua.lua_pushboolean(L, p2);
                
                // The argument count must equal the number of values pushed after pcall_prepare. A
                // mismatch would make Lua take the wrong stack slot as the function to call.
                PCall(L, 3, 0, errFunc);
                // Setting the top to errFunc - 1 removes the handler and everything above it. For
                // example, if errFunc is 5, the stack is left with 4 slots, and no pushed argument
                // or Lua result is left behind.
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
            finally
            {
                // Exit is in finally so the lock is released even when a push, PCall or the result
                // conversion throws. Without this, later calls from other threads would wait on
                // the lock forever.
                System.Threading.Monitor.Exit(luaEnvLock);
            }
        }
        
        /// <summary>
        /// Spreads the array into separate trailing Lua arguments instead of passing it as one
        /// table, so the Lua function sees the window types as extra parameters after the two
        /// objects. No result is requested.
        /// </summary>
        public void __Gen_Delegate_Imp970(object p0, object p1, HKUIDefine.WindowType[] p2)
        {
            object luaEnvLock = this.luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(luaEnvLock);
            try
            {
				IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                // The same null check also feeds the argument count below. Both must agree,
                // because PCall is told exactly how many values were pushed.
                if (p2 != null)
                {
                    for (int __gen_i = 0; __gen_i < p2.Length; __gen_i++)
                    {
                        translator.Push(L, p2[__gen_i]);
                    }
                }
                
                // The count is the two fixed objects plus one per element. Three window types give
                // 2 + 3 = 5 arguments, while a null or empty array gives 2.
                PCall(L, 2 + (p2 != null ? p2.Length : 0), 0, errFunc);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
            finally
            {
                System.Threading.Monitor.Exit(luaEnvLock);
            }
        }
        
        /// <summary>
        /// Passes an object and a window-type enum and asks for one result. The result is fetched
        /// through the translator as a ResourceRequest and cast to that type.
        /// </summary>
        public UnityEngine.ResourceRequest __Gen_Delegate_Imp971(object p0, HKUIDefine.WindowType p1)
        {
            object luaEnvLock = this.luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(luaEnvLock);
            try
            {
				IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                
                PCall(L, 2, 1, errFunc);
                // The read must come before lua_settop, since lua_settop pops the result slot. A
                // returned object of another type makes the C# cast throw, and the finally still
                // releases the lock.
                UnityEngine.ResourceRequest __gen_ret = (UnityEngine.ResourceRequest)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.ResourceRequest));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(luaEnvLock);
            }
        }
        
        /// <summary>
        /// Takes an object and a layer enum and returns an array. The translator is asked for an
        /// HKUIWindowBase[] at errFunc + 1, and the object it gives back is cast to that array
        /// type.
        /// </summary>
        public HKUIWindowBase[] __Gen_Delegate_Imp972(object p0, GameCoreLib.WindowLayerType p1)
        {
            object luaEnvLock = this.luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(luaEnvLock);
            try
            {
				IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                
                PCall(L, 2, 1, errFunc);
                HKUIWindowBase[] __gen_ret = (HKUIWindowBase[])translator.GetObject(L, errFunc + 1, typeof(HKUIWindowBase[]));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(luaEnvLock);
            }
        }
        
        /// <summary>
        /// Same shape as the first method without the trailing bool, so two arguments are pushed,
        /// PCall is told 2, and no result is requested.
        /// </summary>
        public void __Gen_Delegate_Imp973(object p0, HKUIDefine.WindowType p1)
        {
            object luaEnvLock = this.luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(luaEnvLock);
            try
            {
				IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                
                PCall(L, 2, 0, errFunc);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
            finally
            {
                System.Threading.Monitor.Exit(luaEnvLock);
            }
        }
        
        /// <summary>
        /// Sends the three objects through PushAny and the Vector3 through the translator's
        /// dedicated Vector3 push. That gives four arguments and no results.
        /// </summary>
        public void __Gen_Delegate_Imp974(object p0, object p1, object p2, UnityEngine.Vector3 p3)
        {
            object luaEnvLock = this.luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(luaEnvLock);
            try
            {
				IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                translator.PushUnityEngineVector3(L, p3);
                
                PCall(L, 4, 0, errFunc);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
            finally
            {
                System.Threading.Monitor.Exit(luaEnvLock);
            }
        }
        
        /// <summary>
        /// Pushes both enums with the translator's Push in parameter order, layer before window
        /// type. The Lua function therefore receives the object, then the layer, then the window
        /// type.
        /// </summary>
        public void __Gen_Delegate_Imp975(object p0, GameCoreLib.WindowLayerType p1, HKUIDefine.WindowType p2)
        {
            object luaEnvLock = this.luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(luaEnvLock);
            try
            {
				IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                translator.Push(L, p2);
                
                PCall(L, 3, 0, errFunc);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
            finally
            {
                System.Threading.Monitor.Exit(luaEnvLock);
            }
        }
        
        /// <summary>
        /// Reads the enum result through translator.Get with an out parameter instead of GetObject
        /// plus a cast, so converting the Lua value is left to the translator's Get overload for
        /// that enum.
        /// </summary>
        public GameCoreLib.WindowLayerType __Gen_Delegate_Imp976(object p0, HKUIDefine.WindowType p1)
        {
            object luaEnvLock = this.luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(luaEnvLock);
            try
            {
				IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                
                PCall(L, 2, 1, errFunc);
                GameCoreLib.WindowLayerType __gen_ret;
                // Get fills __gen_ret while the result is still on the stack. The settop on the
                // next line would otherwise discard it first.
                translator.Get(L, errFunc + 1, out __gen_ret);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(luaEnvLock);
            }
        }
        
        /// <summary>
        /// Passes an object and a layer enum and returns whether the single Lua result counts as
        /// true.
        /// </summary>
        public bool __Gen_Delegate_Imp977(object p0, GameCoreLib.WindowLayerType p1)
        {
            object luaEnvLock = this.luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(luaEnvLock);
            try
            {
				IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                
                PCall(L, 2, 1, errFunc);
                // lua_toboolean follows Lua truth rules, where only nil and false read as false. A
                // Lua number 0 or an empty string reads as true. If the function returns nothing,
                // the one requested result is filled with nil and reads as false.
                bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(luaEnvLock);
            }
        }
        
        /// <summary>
        /// Like the earlier array overload, spreads each layer into its own Lua argument after the
        /// object. No result is requested.
        /// </summary>
        public void __Gen_Delegate_Imp978(object p0, GameCoreLib.WindowLayerType[] p1)
        {
            object luaEnvLock = this.luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(luaEnvLock);
            try
            {
				IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                // This null test also decides the count handed to PCall below, so the two must
                // stay in step.
                if (p1 != null)
                {
                    for (int __gen_i = 0; __gen_i < p1.Length; __gen_i++)
                    {
                        translator.Push(L, p1[__gen_i]);
                    }
                }
                
                // Two layers give 1 + 2 = 3 arguments, while a null or empty array gives just the
                // object, 1.
                PCall(L, 1 + (p1 != null ? p1.Length : 0), 0, errFunc);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
            finally
            {
                System.Threading.Monitor.Exit(luaEnvLock);
            }
        }
        
        /// <summary>
        /// Pushes nothing, so PCall is told 0 arguments and the function is invoked bare. The
        /// single result is fetched at errFunc + 1 and cast to the declared interface type.
        /// </summary>
        public gcloud_voice.IGCloudVoice __Gen_Delegate_Imp979()
        {
            object luaEnvLock = this.luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(luaEnvLock);
            try
            {
				IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                
                PCall(L, 0, 1, errFunc);
                gcloud_voice.IGCloudVoice __gen_ret = (gcloud_voice.IGCloudVoice)translator.GetObject(L, errFunc + 1, typeof(gcloud_voice.IGCloudVoice));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(luaEnvLock);
            }
        }
        
        /// <summary>
        /// Sends all four objects through PushAny and reads one result as an int with
        /// xlua_tointeger at errFunc + 1, before settop drops it.
        /// </summary>
        public int __Gen_Delegate_Imp980(object p0, object p1, object p2, object p3)
        {
            object luaEnvLock = this.luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(luaEnvLock);
            try
            {
				IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                translator.PushAny(L, p3);
                
                PCall(L, 4, 1, errFunc);
                int __gen_ret = LuaDLL.Lua.xlua_tointeger(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(luaEnvLock);
            }
        }
        
        /// <summary>
        /// Pushes the object with PushAny and the voice-mode enum with the translator's Push, then
        /// reads one int result.
        /// </summary>
        public int __Gen_Delegate_Imp981(object p0, gcloud_voice.GCloudVoiceMode p1)
        {
            object luaEnvLock = this.luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(luaEnvLock);
            try
            {
				IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                
                PCall(L, 2, 1, errFunc);
                int __gen_ret = LuaDLL.Lua.xlua_tointeger(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(luaEnvLock);
            }
        }
        
        /// <summary>
        /// Pushes the int with xlua_pushinteger, so it arrives as a plain Lua number rather than a
        /// translator object. The return is the nested NoticeMessage type, fetched with GetObject
        /// and cast.
        /// </summary>
        public gcloud_voice.GCloudVoiceEngine.NoticeMessage __Gen_Delegate_Imp982(object p0, object p1, int p2)
        {
            object luaEnvLock = this.luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(luaEnvLock);
            try
            {
				IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                LuaDLL.Lua.xlua_pushinteger(L, p2);
                
                PCall(L, 3, 1, errFunc);
                gcloud_voice.GCloudVoiceEngine.NoticeMessage __gen_ret = (gcloud_voice.GCloudVoiceEngine.NoticeMessage)translator.GetObject(L, errFunc + 1, typeof(gcloud_voice.GCloudVoiceEngine.NoticeMessage));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(luaEnvLock);
            }
        }
        
        /// <summary>
        /// Takes the same arguments as the previous method, two objects and an int, but reads the
        /// single result with xlua_tointeger as an int.
        /// </summary>
        public int __Gen_Delegate_Imp983(object p0, object p1, int p2)
        {
            object luaEnvLock = this.luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(luaEnvLock);
            try
            {
				IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                LuaDLL.Lua.xlua_pushinteger(L, p2);
                
                PCall(L, 3, 1, errFunc);
                int __gen_ret = LuaDLL.Lua.xlua_tointeger(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(luaEnvLock);
            }
        }
        
        /// <summary>
        /// Pushes three objects and then two ints, five arguments in all, matching the 5 passed to
        /// PCall, and reads back one int.
        /// </summary>
        public int __Gen_Delegate_Imp984(object p0, object p1, object p2, int p3, int p4)
        {
            object luaEnvLock = this.luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(luaEnvLock);
            try
            {
				IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                LuaDLL.Lua.xlua_pushinteger(L, p3);
                LuaDLL.Lua.xlua_pushinteger(L, p4);
                
                PCall(L, 5, 1, errFunc);
                int __gen_ret = LuaDLL.Lua.xlua_tointeger(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(luaEnvLock);
            }
        }
        
        /// <summary>
        /// Mixes push routines by parameter kind: PushAny for the two objects, the translator's
        /// Push for the role enum and xlua_pushinteger for the int, which gives four arguments.
        /// </summary>
        public int __Gen_Delegate_Imp985(object p0, object p1, gcloud_voice.GCloudVoiceRole p2, int p3)
        {
            object luaEnvLock = this.luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(luaEnvLock);
            try
            {
				IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.Push(L, p2);
                LuaDLL.Lua.xlua_pushinteger(L, p3);
                
                PCall(L, 4, 1, errFunc);
                int __gen_ret = LuaDLL.Lua.xlua_tointeger(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(luaEnvLock);
            }
        }
        
        /// <summary>
        /// Keeps push order equal to parameter order rather than grouping by kind, so the role enum
        /// goes second, between the two objects. The Lua function sees them in that order.
        /// </summary>
        public int __Gen_Delegate_Imp986(object p0, gcloud_voice.GCloudVoiceRole p1, object p2)
        {
            object luaEnvLock = this.luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(luaEnvLock);
            try
            {
				IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                translator.PushAny(L, p2);
                
                PCall(L, 3, 1, errFunc);
                int __gen_ret = LuaDLL.Lua.xlua_tointeger(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(luaEnvLock);
            }
        }
        
        /// <summary>
        /// Pushes six arguments: three objects, an int, the role enum, then another int. The enum
        /// is pushed between the two ints exactly as declared, and one int result is read.
        /// </summary>
        public int __Gen_Delegate_Imp987(object p0, object p1, object p2, int p3, gcloud_voice.GCloudVoiceRole p4, int p5)
        {
            object luaEnvLock = this.luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(luaEnvLock);
            try
            {
				IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                LuaDLL.Lua.xlua_pushinteger(L, p3);
                translator.Push(L, p4);
                LuaDLL.Lua.xlua_pushinteger(L, p5);
                
                PCall(L, 6, 1, errFunc);
                int __gen_ret = LuaDLL.Lua.xlua_tointeger(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(luaEnvLock);
            }
        }
        
        /// <summary>
        /// Pushes two objects and a bool as a native Lua boolean, three arguments in all, and reads
        /// the result as an int.
        /// </summary>
        public int __Gen_Delegate_Imp988(object p0, object p1, bool p2)
        {
            object luaEnvLock = this.luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(luaEnvLock);
            try
            {
				IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                LuaDLL.Lua.lua_pushboolean(L, p2);
                                
                PCall(L, 3, 1, errFunc);
                int __gen_ret = LuaDLL.Lua.xlua_tointeger(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(luaEnvLock);
            }
        }
        
        /// <summary>
        /// Pushes each of the four long values with lua_pushint64, the 64-bit push, rather than
        /// xlua_pushinteger, which the int parameters in this class use. That gives six arguments
        /// with the two objects, and one int result.
        /// </summary>
        public int __Gen_Delegate_Imp989(object p0, object p1, long p2, long p3, long p4, long p5)
        {
            object luaEnvLock = this.luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(luaEnvLock);
            try
            {
				IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                LuaDLL.Lua.lua_pushint64(L, p2);
                LuaDLL.Lua.lua_pushint64(L, p3);
                LuaDLL.Lua.lua_pushint64(L, p4);
                LuaDLL.Lua.lua_pushint64(L, p5);
                
                PCall(L, 6, 1, errFunc);
                int __gen_ret = LuaDLL.Lua.xlua_tointeger(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(luaEnvLock);
            }
        }
        
        /// <summary>
        /// Pushes two objects and then two ints with xlua_pushinteger, four arguments, and reads
        /// one int result.
        /// </summary>
        public int __Gen_Delegate_Imp990(object p0, object p1, int p2, int p3)
        {
            object luaEnvLock = this.luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(luaEnvLock);
            try
            {
				IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                LuaDLL.Lua.xlua_pushinteger(L, p2);
                LuaDLL.Lua.xlua_pushinteger(L, p3);
                
                PCall(L, 4, 1, errFunc);
                int __gen_ret = LuaDLL.Lua.xlua_tointeger(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(luaEnvLock);
            }
        }
        
        /// <summary>
        /// Pushes three objects and one int, four arguments, and reads one int result.
        /// </summary>
        public int __Gen_Delegate_Imp991(object p0, object p1, object p2, int p3)
        {
            object luaEnvLock = this.luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(luaEnvLock);
            try
            {
				IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                LuaDLL.Lua.xlua_pushinteger(L, p3);
                
                PCall(L, 4, 1, errFunc);
                int __gen_ret = LuaDLL.Lua.xlua_tointeger(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(luaEnvLock);
            }
        }
        
        /// <summary>
        /// Pushes two objects, an int and then a bool, four arguments, and reads one int result.
        /// </summary>
        public int __Gen_Delegate_Imp992(object p0, object p1, int p2, bool p3)
        {
            object luaEnvLock = this.luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(luaEnvLock);
            try
            {
				IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                LuaDLL.Lua.xlua_pushinteger(L, p2);
                LuaDLL.Lua.lua_pushboolean(L, p3);
                
                PCall(L, 4, 1, errFunc);
                int __gen_ret = LuaDLL.Lua.xlua_tointeger(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(luaEnvLock);
            }
        }
        
        /// <summary>
        /// Pushes three objects, an int and a bool, five arguments, and reads one int result.
        /// </summary>
        public int __Gen_Delegate_Imp993(object p0, object p1, object p2, int p3, bool p4)
        {
            object luaEnvLock = this.luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(luaEnvLock);
            try
            {
				IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                LuaDLL.Lua.xlua_pushinteger(L, p3);
                LuaDLL.Lua.lua_pushboolean(L, p4);
                
                PCall(L, 5, 1, errFunc);
                int __gen_ret = LuaDLL.Lua.xlua_tointeger(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(luaEnvLock);
            }
        }
        
        /// <summary>
        /// Pushes three objects followed by three ints, six arguments, the same count as the other
        /// six-parameter methods here. One int result is read.
        /// </summary>
        public int __Gen_Delegate_Imp994(object p0, object p1, object p2, int p3, int p4, int p5)
        {
            object luaEnvLock = this.luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(luaEnvLock);
            try
            {
				IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                LuaDLL.Lua.xlua_pushinteger(L, p3);
                LuaDLL.Lua.xlua_pushinteger(L, p4);
                LuaDLL.Lua.xlua_pushinteger(L, p5);
                
                PCall(L, 6, 1, errFunc);
                int __gen_ret = LuaDLL.Lua.xlua_tointeger(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(luaEnvLock);
            }
        }
        
        /// <summary>
        /// Interleaves kinds, pushing object, int, bool and object, each with its own push routine,
        /// so the order on the Lua stack matches the declaration exactly.
        /// </summary>
        public int __Gen_Delegate_Imp995(object p0, int p1, bool p2, object p3)
        {
            object luaEnvLock = this.luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(luaEnvLock);
            try
            {
				IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaDLL.Lua.xlua_pushinteger(L, p1);
                LuaDLL.Lua.lua_pushboolean(L, p2);
                translator.PushAny(L, p3);
                
                PCall(L, 4, 1, errFunc);
                int __gen_ret = LuaDLL.Lua.xlua_tointeger(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(luaEnvLock);
            }
        }
        
        /// <summary>
        /// Pushes the three uint values with xlua_pushuint, between the two objects, five arguments
        /// in all. One int result is read.
        /// </summary>
        public int __Gen_Delegate_Imp996(object p0, uint p1, uint p2, uint p3, object p4)
        {
            object luaEnvLock = this.luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(luaEnvLock);
            try
            {
				IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaDLL.Lua.xlua_pushuint(L, p1);
                LuaDLL.Lua.xlua_pushuint(L, p2);
                LuaDLL.Lua.xlua_pushuint(L, p3);
                translator.PushAny(L, p4);
                
                PCall(L, 5, 1, errFunc);
                int __gen_ret = LuaDLL.Lua.xlua_tointeger(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(luaEnvLock);
            }
        }
        
        /// <summary>
        /// Pushes the sound-effects enum with the translator's Push after the object and reads one
        /// int result.
        /// </summary>
        public int __Gen_Delegate_Imp997(object p0, gcloud_voice.SoundEffects p1)
        {
            object luaEnvLock = this.luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(luaEnvLock);
            try
            {
				IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                
                PCall(L, 2, 1, errFunc);
                int __gen_ret = LuaDLL.Lua.xlua_tointeger(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(luaEnvLock);
            }
        }
        
        /// <summary>
        /// Reads the result with lua_touserdata, which returns the raw pointer stored in the Lua
        /// value at errFunc + 1 with no translator conversion. The returned IntPtr is the only
        /// thing carried out of the call.
        /// </summary>
        public System.IntPtr __Gen_Delegate_Imp998(object p0)
        {
            object luaEnvLock = this.luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(luaEnvLock);
            try
            {
				IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, errFunc);
                System.IntPtr __gen_ret = LuaDLL.Lua.lua_touserdata(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(luaEnvLock);
            }
        }
        
        /// <summary>
        /// Pushes the object and an int and returns a UnityEngine.Object, fetched with GetObject
        /// for that type and cast.
        /// </summary>
        public UnityEngine.Object __Gen_Delegate_Imp999(object p0, int p1)
        {
            object luaEnvLock = this.luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(luaEnvLock);
            try
            {
				IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaDLL.Lua.xlua_pushinteger(L, p1);
                
                PCall(L, 2, 1, errFunc);
                UnityEngine.Object __gen_ret = (UnityEngine.Object)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.Object));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(luaEnvLock);
            }
        }
        
        /// <summary>
        /// Pushes the object and a bool as a native Lua boolean and returns a UnityEngine.Object
        /// obtained the same way as the previous method.
        /// </summary>
        public UnityEngine.Object __Gen_Delegate_Imp1000(object p0, bool p1)
        {
            object luaEnvLock = this.luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(luaEnvLock);
            try
            {
				IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaDLL.Lua.lua_pushboolean(L, p1);
                
                PCall(L, 2, 1, errFunc);
                UnityEngine.Object __gen_ret = (UnityEngine.Object)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.Object));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(luaEnvLock);
            }
        }
        
        /// <summary>
        /// Pushes the object, a bool and then an int, three arguments, and returns a
        /// UnityEngine.Object fetched and cast before settop.
        /// </summary>
        public UnityEngine.Object __Gen_Delegate_Imp1001(object p0, bool p1, int p2)
        {
            object luaEnvLock = this.luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(luaEnvLock);
            try
            {
				IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaDLL.Lua.lua_pushboolean(L, p1);
                LuaDLL.Lua.xlua_pushinteger(L, p2);
                
                PCall(L, 3, 1, errFunc);
                UnityEngine.Object __gen_ret = (UnityEngine.Object)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.Object));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(luaEnvLock);
            }
        }
        
        /// <summary>
        /// Pushes two objects through PushAny and returns a UnityEngine.Object fetched with
        /// GetObject and cast.
        /// </summary>
        public UnityEngine.Object __Gen_Delegate_Imp1002(object p0, object p1)
        {
            object luaEnvLock = this.luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(luaEnvLock);
            try
            {
				IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                
                PCall(L, 2, 1, errFunc);
                UnityEngine.Object __gen_ret = (UnityEngine.Object)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.Object));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(luaEnvLock);
            }
        }
        
        /// <summary>
        /// Pushes the object and an int and returns a Dictionary&lt;string, object&gt;. The
        /// translator is asked for that exact generic type and the result is cast to it.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, object> __Gen_Delegate_Imp1003(object p0, int p1)
        {
            object luaEnvLock = this.luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(luaEnvLock);
            try
            {
				IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaDLL.Lua.xlua_pushinteger(L, p1);
                
                PCall(L, 2, 1, errFunc);
                System.Collections.Generic.Dictionary<string, object> __gen_ret = (System.Collections.Generic.Dictionary<string, object>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.Dictionary<string, object>));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(luaEnvLock);
            }
        }
        
        /// <summary>
        /// Unlike the other methods here, it does not begin with an object parameter: only the
        /// chat-channel enum is pushed, so PCall gets 1 argument. The single result is read as a
        /// string with lua_tostring before the stack is trimmed.
        /// </summary>
        public string __Gen_Delegate_Imp1004(HKSocialDefine.ChatChannel p0)
        {
            object luaEnvLock = this.luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(luaEnvLock);
            try
            {
				IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.Push(L, p0);
                
                PCall(L, 1, 1, errFunc);
                string __gen_ret = LuaDLL.Lua.lua_tostring(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(luaEnvLock);
            }
        }
    }
}
