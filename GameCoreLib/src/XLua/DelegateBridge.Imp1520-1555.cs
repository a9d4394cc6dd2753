/*
 * Forwards C# delegate calls into one referenced Lua function through the raw Lua stack. Each
 * method takes the environment-wide lock and prepares the call with pcall_prepare, which returns
 * an anchor index. It then pushes its parameters in declaration order, runs PCall with the
 * argument and result counts, and converts any results back to C#. On the normal path it trims the
 * stack to just below the anchor. Every method shares luaEnv, errorFuncRef and luaReference and
 * follows the same sequence. They differ only in how each parameter is pushed and how results are
 * read, so the counts given to PCall must stay in step with the pushes.
 */
namespace XLua
{
    using System;
    using System.Collections.Generic;
    using LuaAPI = XLua.LuaDLL.Lua;


    public partial class DelegateBridge : DelegateBridgeBase
    {
        
        /// <summary>
        /// Calls the Lua function with two objects and two ints and converts its single result to
        /// the declared return type. The other methods repeat this sequence, and the comments
        /// inside it explain each step.
        /// </summary>
        public VelbeLio.HKMessageBean __Gen_Delegate_Imp1520(object p0, object p1, int p2, int p3)
        {
            // _L is the native Lua state. Every push, call and read below works on its one shared
            // stack, which is why the whole sequence runs under the environment lock.
            var _L = luaEnv.rawL;
            System.Object stack0 = luaEnv.luaEnvLock;
            // The lock is entered before the try, so the finally only releases a lock that was
            // actually taken. Because it is the environment's single lock, calls from other
            // bridges on the same environment cannot interleave their pushes with these.
            System.Threading.Monitor.Enter(stack0);
            
            try {
                // The returned errFunc anchors the call. Results are read starting at errFunc + 1,
                // and the stack is later cut back to errFunc - 1, which removes the anchor slot
                // and everything above it.
                int errFunc = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
                ObjectTranslator _translator = luaEnv.translator;
                // Object parameters go through PushAny, which has to choose the Lua form from the
                // runtime value. Int parameters use the direct integer push.
                _translator.PushAny(_L, p0);
                _translator.PushAny(_L, p1);
                LuaAPI.xlua_pushinteger(_L, p2);
                LuaAPI.xlua_pushinteger(_L, p3);
                // 4 is the number of values pushed above and 1 is the number of results wanted. If
                // the parameter list changes but these counts do not, the Lua side receives
                // shifted or missing arguments.
                PCall(_L, 4, 1, errFunc);
                
                // The result must be read before settop, because trimming the stack would discard
                // it. The cast narrows GetObject's object-typed result to the method's return
                // type.
                VelbeLio.HKMessageBean __gen_ret = (VelbeLio.HKMessageBean)_translator.GetObject(_L, errFunc + 1, typeof(VelbeLio.HKMessageBean));
                // Example: with errFunc = 5, the result is read from slot 6. Setting the top to 4
                // then drops both the anchor at 5 and the result at 6.
                LuaAPI.lua_settop(_L, errFunc - 1);
                return __gen_ret;
            } finally {
                // Runs on the normal return and whenever anything inside the try throws, so the
                // environment lock is never left held by this thread.
                System.Threading.Monitor.Exit(stack0);
            }
        }
        
        /// <summary>
        /// Same sequence as the four-argument variant, with one more object pushed. The three
        /// objects go through PushAny and the two ints through the integer push, giving the
        /// argument count of 5. The single result at errFunc + 1 is converted to the declared
        /// return type.
        /// </summary>
        public VelbeLio.HKMessageBean __Gen_Delegate_Imp1521(object p0, object p1, object p2, int p3, int p4)
        {
            var _L = luaEnv.rawL;
            System.Object stack0 = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(stack0);
            
            try {
                int errFunc = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
                ObjectTranslator _translator = luaEnv.translator;
                _translator.PushAny(_L, p0);
                _translator.PushAny(_L, p1);
                _translator.PushAny(_L, p2);
                LuaAPI.xlua_pushinteger(_L, p3);
                LuaAPI.xlua_pushinteger(_L, p4);
                PCall(_L, 5, 1, errFunc);
                
                VelbeLio.HKMessageBean __gen_ret = (VelbeLio.HKMessageBean)_translator.GetObject(_L, errFunc + 1, typeof(VelbeLio.HKMessageBean));
                LuaAPI.lua_settop(_L, errFunc - 1);
                return __gen_ret;
            } finally {
                System.Threading.Monitor.Exit(stack0);
            }
        }
        
        /// <summary>
        /// Reads the result slot directly with lua_tobytes instead of going through the translator,
        /// so no typeof conversion or cast is involved. The bool goes in with lua_pushboolean, and
        /// the count of 3 covers the object, the int and the bool.
        /// </summary>
        public byte[] __Gen_Delegate_Imp1522(object p0, int p1, bool p2)
        {
            var _L = luaEnv.rawL;
            System.Object stack0 = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(stack0);
            
            try {
                int errFunc = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
                ObjectTranslator _translator = luaEnv.translator;
                _translator.PushAny(_L, p0);
                LuaAPI.xlua_pushinteger(_L, p1);
                LuaAPI.lua_pushboolean(_L, p2);
                PCall(_L, 3, 1, errFunc);
                
                // Taken before settop so the bytes are copied out of the slot while it still
                // exists on the stack.
                byte[] __gen_ret = LuaAPI.lua_tobytes(_L, errFunc + 1);
                LuaAPI.lua_settop(_L, errFunc - 1);
                return __gen_ret;
            } finally {
                System.Threading.Monitor.Exit(stack0);
            }
        }
        
        /// <summary>
        /// Two-argument form of the byte-array call. It pushes one object and one int, asks for one
        /// result, and reads that result as bytes before trimming.
        /// </summary>
        public byte[] __Gen_Delegate_Imp1523(object p0, int p1)
        {
            var _L = luaEnv.rawL;
            System.Object stack0 = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(stack0);
            
            try {
                int errFunc = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
                ObjectTranslator _translator = luaEnv.translator;
                _translator.PushAny(_L, p0);
                LuaAPI.xlua_pushinteger(_L, p1);
                PCall(_L, 2, 1, errFunc);
                
                byte[] __gen_ret = LuaAPI.lua_tobytes(_L, errFunc + 1);
                LuaAPI.lua_settop(_L, errFunc - 1);
                return __gen_ret;
            } finally {
                System.Threading.Monitor.Exit(stack0);
            }
        }
        
        /// <summary>
        /// Calls the Lua function with one object and returns its integer result narrowed to short.
        /// No typed conversion through the translator is needed for the result.
        /// </summary>
        public short __Gen_Delegate_Imp1524(object p0)
        {
            var _L = luaEnv.rawL;
            System.Object stack0 = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(stack0);
            
            try {
                int errFunc = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
                ObjectTranslator _translator = luaEnv.translator;
                _translator.PushAny(_L, p0);
                PCall(_L, 1, 1, errFunc);
                
                // xlua_tointeger yields an int, so in an unchecked context the cast keeps only the
                // low 16 bits. For example, 70000 comes back as 4464 (70000 - 65536), and 40000
                // comes back as -25536.
                short __gen_ret = (short)LuaAPI.xlua_tointeger(_L, errFunc + 1);
                LuaAPI.lua_settop(_L, errFunc - 1);
                return __gen_ret;
            } finally {
                System.Threading.Monitor.Exit(stack0);
            }
        }
        
        /// <summary>
        /// Same short-returning call with an int pushed after the object. The argument count of 2
        /// must match those two pushes, and the narrowing of the result works as in the
        /// one-argument form.
        /// </summary>
        public short __Gen_Delegate_Imp1525(object p0, int p1)
        {
            var _L = luaEnv.rawL;
            System.Object stack0 = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(stack0);
            
            try {
                int errFunc = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
                ObjectTranslator _translator = luaEnv.translator;
                _translator.PushAny(_L, p0);
                LuaAPI.xlua_pushinteger(_L, p1);
                PCall(_L, 2, 1, errFunc);
                
                short __gen_ret = (short)LuaAPI.xlua_tointeger(_L, errFunc + 1);
                LuaAPI.lua_settop(_L, errFunc - 1);
                return __gen_ret;
            } finally {
                System.Threading.Monitor.Exit(stack0);
            }
        }
        
        /// <summary>
        /// The only method here that fetches no translator, since no object crosses in either
        /// direction. The ulong is pushed through lua_pushuint64, a separate 64-bit push, rather
        /// than the integer push used for int parameters. The result is read back as a plain int.
        /// </summary>
        public int __Gen_Delegate_Imp1526(ulong p0)
        {
            var _L = luaEnv.rawL;
            System.Object stack0 = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(stack0);
            
            try {
                int errFunc = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
                LuaAPI.lua_pushuint64(_L, p0);
                PCall(_L, 1, 1, errFunc);
                
                int __gen_ret = LuaAPI.xlua_tointeger(_L, errFunc + 1);
                LuaAPI.lua_settop(_L, errFunc - 1);
                return __gen_ret;
            } finally {
                System.Threading.Monitor.Exit(stack0);
            }
        }
        
        /// <summary>
        /// Pushes an object and a bool and reads the single result with lua_toboolean. Under Lua's
        /// rules, any result other than nil or false therefore comes back as true.
        /// </summary>
        public bool __Gen_Delegate_Imp1527(object p0, bool p1)
        {
            var _L = luaEnv.rawL;
            System.Object stack0 = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(stack0);
            
            try {
                int errFunc = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
                ObjectTranslator _translator = luaEnv.translator;
                _translator.PushAny(_L, p0);
                LuaAPI.lua_pushboolean(_L, p1);
                PCall(_L, 2, 1, errFunc);
                
                bool __gen_ret = LuaAPI.lua_toboolean(_L, errFunc + 1);
                LuaAPI.lua_settop(_L, errFunc - 1);
                return __gen_ret;
            } finally {
                System.Threading.Monitor.Exit(stack0);
            }
        }
        
        /// <summary>
        /// Same five-argument shape as the message-returning variant, but the result is converted
        /// with typeof(object). The caller gets whatever C# value the translator produces, and the
        /// cast to object cannot fail.
        /// </summary>
        public object __Gen_Delegate_Imp1528(object p0, object p1, object p2, int p3, int p4)
        {
            var _L = luaEnv.rawL;
            System.Object stack0 = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(stack0);
            
            try {
                int errFunc = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
                ObjectTranslator _translator = luaEnv.translator;
                _translator.PushAny(_L, p0);
                _translator.PushAny(_L, p1);
                _translator.PushAny(_L, p2);
                LuaAPI.xlua_pushinteger(_L, p3);
                LuaAPI.xlua_pushinteger(_L, p4);
                PCall(_L, 5, 1, errFunc);
                
                object __gen_ret = (object)_translator.GetObject(_L, errFunc + 1, typeof(object));
                LuaAPI.lua_settop(_L, errFunc - 1);
                return __gen_ret;
            } finally {
                System.Threading.Monitor.Exit(stack0);
            }
        }
        
        /// <summary>
        /// Calls the Lua function with no arguments. Nothing is pushed, so the argument count is 0
        /// and the translator is fetched only to convert the one result.
        /// </summary>
        public VelbeLio.HKObjectFactory __Gen_Delegate_Imp1529()
        {
            var _L = luaEnv.rawL;
            System.Object stack0 = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(stack0);
            
            try {
                int errFunc = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
                ObjectTranslator _translator = luaEnv.translator;
                PCall(_L, 0, 1, errFunc);
                
                VelbeLio.HKObjectFactory __gen_ret = (VelbeLio.HKObjectFactory)_translator.GetObject(_L, errFunc + 1, typeof(VelbeLio.HKObjectFactory));
                LuaAPI.lua_settop(_L, errFunc - 1);
                return __gen_ret;
            } finally {
                System.Threading.Monitor.Exit(stack0);
            }
        }
        
        /// <summary>
        /// One object in, one result out, converted to System.Diagnostics.StackTrace and cast to
        /// that type before the stack is trimmed.
        /// </summary>
        public System.Diagnostics.StackTrace __Gen_Delegate_Imp1530(object p0)
        {
            var _L = luaEnv.rawL;
            System.Object stack0 = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(stack0);
            
            try {
                int errFunc = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
                ObjectTranslator _translator = luaEnv.translator;
                _translator.PushAny(_L, p0);
                PCall(_L, 1, 1, errFunc);
                
                System.Diagnostics.StackTrace __gen_ret = (System.Diagnostics.StackTrace)_translator.GetObject(_L, errFunc + 1, typeof(System.Diagnostics.StackTrace));
                LuaAPI.lua_settop(_L, errFunc - 1);
                return __gen_ret;
            } finally {
                System.Threading.Monitor.Exit(stack0);
            }
        }
        
        /// <summary>
        /// Pushes an object and an int and converts the result to the declared interface type. The
        /// value the translator returns must implement that interface for the cast to succeed.
        /// </summary>
        public VelbeLio.IPooledObject __Gen_Delegate_Imp1531(object p0, int p1)
        {
            var _L = luaEnv.rawL;
            System.Object stack0 = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(stack0);
            
            try {
                int errFunc = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
                ObjectTranslator _translator = luaEnv.translator;
                _translator.PushAny(_L, p0);
                LuaAPI.xlua_pushinteger(_L, p1);
                PCall(_L, 2, 1, errFunc);
                
                VelbeLio.IPooledObject __gen_ret = (VelbeLio.IPooledObject)_translator.GetObject(_L, errFunc + 1, typeof(VelbeLio.IPooledObject));
                LuaAPI.lua_settop(_L, errFunc - 1);
                return __gen_ret;
            } finally {
                System.Threading.Monitor.Exit(stack0);
            }
        }
        
        /// <summary>
        /// Converts the Lua result into a generic dictionary. The typeof argument passes the full
        /// closed generic type, with string keys and HKSpriteL values, so the translator knows
        /// exactly what to produce.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, HKSpriteL> __Gen_Delegate_Imp1532(object p0)
        {
            var _L = luaEnv.rawL;
            System.Object stack0 = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(stack0);
            
            try {
                int errFunc = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
                ObjectTranslator _translator = luaEnv.translator;
                _translator.PushAny(_L, p0);
                PCall(_L, 1, 1, errFunc);
                
                System.Collections.Generic.Dictionary<string, HKSpriteL> __gen_ret = (System.Collections.Generic.Dictionary<string, HKSpriteL>)_translator.GetObject(_L, errFunc + 1, typeof(System.Collections.Generic.Dictionary<string, HKSpriteL>));
                LuaAPI.lua_settop(_L, errFunc - 1);
                return __gen_ret;
            } finally {
                System.Threading.Monitor.Exit(stack0);
            }
        }
        
        /// <summary>
        /// Has no return value, so PCall is asked for zero results and the later settop only
        /// removes what the call left from the anchor upward. The two floats are pushed with
        /// lua_pushnumber, which widens them to Lua's number type. They sit between the objects in
        /// declaration order, giving five arguments.
        /// </summary>
        public void __Gen_Delegate_Imp1533(object p0, float p1, float p2, object p3, object p4)
        {
            var _L = luaEnv.rawL;
            System.Object stack0 = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(stack0);
            
            try {
                int errFunc = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
                ObjectTranslator _translator = luaEnv.translator;
                _translator.PushAny(_L, p0);
                LuaAPI.lua_pushnumber(_L, p1);
                LuaAPI.lua_pushnumber(_L, p2);
                _translator.PushAny(_L, p3);
                _translator.PushAny(_L, p4);
                PCall(_L, 5, 0, errFunc);
                
                LuaAPI.lua_settop(_L, errFunc - 1);
            } finally {
                System.Threading.Monitor.Exit(stack0);
            }
        }
        
        /// <summary>
        /// One object in, one result converted to a List of table_plot_dialogdata. The full generic
        /// type is named in typeof, the same way as for the dictionary results.
        /// </summary>
        public System.Collections.Generic.List<table_plot_dialogdata> __Gen_Delegate_Imp1534(object p0)
        {
            var _L = luaEnv.rawL;
            System.Object stack0 = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(stack0);
            
            try {
                int errFunc = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
                ObjectTranslator _translator = luaEnv.translator;
                _translator.PushAny(_L, p0);
                PCall(_L, 1, 1, errFunc);
                
                System.Collections.Generic.List<table_plot_dialogdata> __gen_ret = (System.Collections.Generic.List<table_plot_dialogdata>)_translator.GetObject(_L, errFunc + 1, typeof(System.Collections.Generic.List<table_plot_dialogdata>));
                LuaAPI.lua_settop(_L, errFunc - 1);
                return __gen_ret;
            } finally {
                System.Threading.Monitor.Exit(stack0);
            }
        }
        
        /// <summary>
        /// Pushes two fixed objects followed by every element of the params array as separate Lua
        /// arguments. The Lua function therefore sees a flat argument list, not a single table.
        /// </summary>
        public void __Gen_Delegate_Imp1535(object p0, object p1, object[] p2)
        {
            var _L = luaEnv.rawL;
            System.Object stack0 = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(stack0);
            
            try {
                int errFunc = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
                ObjectTranslator _translator = luaEnv.translator;
                _translator.PushAny(_L, p0);
                _translator.PushAny(_L, p1);
                // A null params array adds no arguments instead of throwing. Each element is
                // pushed in index order, so element 0 becomes the third Lua argument.
                if (p2 != null)
                {
                    for (int gen_idx = 0; gen_idx < p2.Length; ++gen_idx)
                    {
                        _translator.PushAny(_L, p2[gen_idx]);
                    }
                }
                
                // The argument count is computed the same way as the pushes. With p2 of length 3
                // it is 2 + 3 = 5, and with p2 null it is 2. No result is requested.
                PCall(_L, 2 + (p2 != null? p2.Length : 0), 0, errFunc);
                LuaAPI.lua_settop(_L, errFunc - 1);
            } finally {
                System.Threading.Monitor.Exit(stack0);
            }
        }
        
        /// <summary>
        /// Like the previous params call but with three fixed arguments. The middle HKSystemEvent
        /// goes through the typed Push overload, chosen at compile time from its declared type,
        /// while the objects use PushAny.
        /// </summary>
        public void __Gen_Delegate_Imp1536(object p0, HKApplicationDefine.HKSystemEvent p1, object p2, object[] p3)
        {
            var _L = luaEnv.rawL;
            System.Object stack0 = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(stack0);
            
            try {
                int errFunc = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
                ObjectTranslator _translator = luaEnv.translator;
                _translator.PushAny(_L, p0);
                _translator.Push(_L, p1);
                _translator.PushAny(_L, p2);
                if (p3 != null)
                {
                    for (int gen_idx = 0; gen_idx < p3.Length; ++gen_idx)
                    {
                        _translator.PushAny(_L, p3[gen_idx]);
                    }
                }
                
                // The count must match the loop: with p3 of length 2, PCall gets 3 + 2 = 5, and
                // with p3 null it gets 3.
                PCall(_L, 3 + (p3 != null? p3.Length : 0), 0, errFunc);
                LuaAPI.lua_settop(_L, errFunc - 1);
            } finally {
                System.Threading.Monitor.Exit(stack0);
            }
        }
        
        /// <summary>
        /// Two objects in, one result converted to a string-to-int dictionary and cast to that
        /// exact type before the stack is trimmed.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, int> __Gen_Delegate_Imp1537(object p0, object p1)
        {
            var _L = luaEnv.rawL;
            System.Object stack0 = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(stack0);
            
            try {
                int errFunc = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
                ObjectTranslator _translator = luaEnv.translator;
                _translator.PushAny(_L, p0);
                _translator.PushAny(_L, p1);
                PCall(_L, 2, 1, errFunc);
                
                System.Collections.Generic.Dictionary<string, int> __gen_ret = (System.Collections.Generic.Dictionary<string, int>)_translator.GetObject(_L, errFunc + 1, typeof(System.Collections.Generic.Dictionary<string, int>));
                LuaAPI.lua_settop(_L, errFunc - 1);
                return __gen_ret;
            } finally {
                System.Threading.Monitor.Exit(stack0);
            }
        }
        
        /// <summary>
        /// Sends the current value of ref p2 as the third argument and then overwrites p2 with the
        /// Lua function's single result. Whatever dictionary the Lua side returns replaces the
        /// caller's reference.
        /// </summary>
        public void __Gen_Delegate_Imp1538(object p0, object p1, ref System.Collections.Generic.Dictionary<string, int> p2, int p3)
        {
            var _L = luaEnv.rawL;
            System.Object stack0 = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(stack0);
            
            try {
                int errFunc = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
                ObjectTranslator _translator = luaEnv.translator;
                _translator.PushAny(_L, p0);
                _translator.PushAny(_L, p1);
                // p2 uses the typed Push overload because its declared type is a dictionary, not
                // object. Four values are pushed in total: two objects, the dictionary and the
                // int.
                _translator.Push(_L, p2);
                LuaAPI.xlua_pushinteger(_L, p3);
                PCall(_L, 4, 1, errFunc);
                // The ref parameter is assigned from errFunc + 1 before settop removes that slot,
                // in the same way other methods read their return value.
                p2 = (System.Collections.Generic.Dictionary<string, int>)_translator.GetObject(_L, errFunc + 1, typeof(System.Collections.Generic.Dictionary<string, int>));
                LuaAPI.lua_settop(_L, errFunc - 1);
            } finally {
                System.Threading.Monitor.Exit(stack0);
            }
        }
        
        /// <summary>
        /// One object in, one result converted to the declared PrefabFactory type and cast before
        /// the stack is trimmed.
        /// </summary>
        public Com.Zallatia.Pool.U3D.PrefabFactory __Gen_Delegate_Imp1539(object p0)
        {
            var _L = luaEnv.rawL;
            System.Object stack0 = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(stack0);
            
            try {
                int errFunc = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
                ObjectTranslator _translator = luaEnv.translator;
                _translator.PushAny(_L, p0);
                PCall(_L, 1, 1, errFunc);
                
                Com.Zallatia.Pool.U3D.PrefabFactory __gen_ret = (Com.Zallatia.Pool.U3D.PrefabFactory)_translator.GetObject(_L, errFunc + 1, typeof(Com.Zallatia.Pool.U3D.PrefabFactory));
                LuaAPI.lua_settop(_L, errFunc - 1);
                return __gen_ret;
            } finally {
                System.Threading.Monitor.Exit(stack0);
            }
        }
        
        /// <summary>
        /// Reads the result with the translator's Get overload into an out variable instead of
        /// GetObject plus a cast. The same pattern is used here for the PoolEnv,
        /// HKPropertyType.ValueType and HKTreaSureDefine.TreaSureType results.
        /// </summary>
        public PoolEnv __Gen_Delegate_Imp1540(object p0)
        {
            var _L = luaEnv.rawL;
            System.Object stack0 = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(stack0);
            
            try {
                int errFunc = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
                ObjectTranslator _translator = luaEnv.translator;
                _translator.PushAny(_L, p0);
                PCall(_L, 1, 1, errFunc);
                _translator.Get(_L, errFunc + 1, out PoolEnv __gen_ret);
                LuaAPI.lua_settop(_L, errFunc - 1);
                return __gen_ret;
            } finally {
                System.Threading.Monitor.Exit(stack0);
            }
        }
        
        /// <summary>
        /// Passes an object and a PoolEnv and expects no result. The PoolEnv goes through the typed
        /// Push overload, matching the typed Get used when PoolEnv is returned.
        /// </summary>
        public void __Gen_Delegate_Imp1541(object p0, PoolEnv p1)
        {
            var _L = luaEnv.rawL;
            System.Object stack0 = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(stack0);
            
            try {
                int errFunc = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
                ObjectTranslator _translator = luaEnv.translator;
                _translator.PushAny(_L, p0);
                _translator.Push(_L, p1);
                PCall(_L, 2, 0, errFunc);
                LuaAPI.lua_settop(_L, errFunc - 1);
            } finally {
                System.Threading.Monitor.Exit(stack0);
            }
        }
        
        /// <summary>
        /// Six arguments in declaration order, four objects through PushAny and then two ints,
        /// hence the count of 6. The one result is converted to HKGameObjectPool.
        /// </summary>
        public HKGameObjectPool __Gen_Delegate_Imp1542(object p0, object p1, object p2, object p3, int p4, int p5)
        {
            var _L = luaEnv.rawL;
            System.Object stack0 = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(stack0);
            
            try {
                int errFunc = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
                ObjectTranslator _translator = luaEnv.translator;
                _translator.PushAny(_L, p0);
                _translator.PushAny(_L, p1);
                _translator.PushAny(_L, p2);
                _translator.PushAny(_L, p3);
                LuaAPI.xlua_pushinteger(_L, p4);
                LuaAPI.xlua_pushinteger(_L, p5);
                PCall(_L, 6, 1, errFunc);
                
                HKGameObjectPool __gen_ret = (HKGameObjectPool)_translator.GetObject(_L, errFunc + 1, typeof(HKGameObjectPool));
                LuaAPI.lua_settop(_L, errFunc - 1);
                return __gen_ret;
            } finally {
                System.Threading.Monitor.Exit(stack0);
            }
        }
        
        /// <summary>
        /// Five-argument variant of the pool-returning call, with three objects and two ints. The
        /// count of 5 must track those pushes.
        /// </summary>
        public HKGameObjectPool __Gen_Delegate_Imp1543(object p0, object p1, object p2, int p3, int p4)
        {
            var _L = luaEnv.rawL;
            System.Object stack0 = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(stack0);
            
            try {
                int errFunc = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
                ObjectTranslator _translator = luaEnv.translator;
                _translator.PushAny(_L, p0);
                _translator.PushAny(_L, p1);
                _translator.PushAny(_L, p2);
                LuaAPI.xlua_pushinteger(_L, p3);
                LuaAPI.xlua_pushinteger(_L, p4);
                PCall(_L, 5, 1, errFunc);
                
                HKGameObjectPool __gen_ret = (HKGameObjectPool)_translator.GetObject(_L, errFunc + 1, typeof(HKGameObjectPool));
                LuaAPI.lua_settop(_L, errFunc - 1);
                return __gen_ret;
            } finally {
                System.Threading.Monitor.Exit(stack0);
            }
        }
        
        /// <summary>
        /// Same argument shape as the five-argument pool call, but the result is converted to a
        /// Unity GameObject.
        /// </summary>
        public UnityEngine.GameObject __Gen_Delegate_Imp1544(object p0, object p1, object p2, int p3, int p4)
        {
            var _L = luaEnv.rawL;
            System.Object stack0 = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(stack0);
            
            try {
                int errFunc = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
                ObjectTranslator _translator = luaEnv.translator;
                _translator.PushAny(_L, p0);
                _translator.PushAny(_L, p1);
                _translator.PushAny(_L, p2);
                LuaAPI.xlua_pushinteger(_L, p3);
                LuaAPI.xlua_pushinteger(_L, p4);
                PCall(_L, 5, 1, errFunc);
                
                UnityEngine.GameObject __gen_ret = (UnityEngine.GameObject)_translator.GetObject(_L, errFunc + 1, typeof(UnityEngine.GameObject));
                LuaAPI.lua_settop(_L, errFunc - 1);
                return __gen_ret;
            } finally {
                System.Threading.Monitor.Exit(stack0);
            }
        }
        
        /// <summary>
        /// Six-argument GameObject variant, with four objects followed by two ints. The result is
        /// read from errFunc + 1 before the trim.
        /// </summary>
        public UnityEngine.GameObject __Gen_Delegate_Imp1545(object p0, object p1, object p2, object p3, int p4, int p5)
        {
            var _L = luaEnv.rawL;
            System.Object stack0 = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(stack0);
            
            try {
                int errFunc = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
                ObjectTranslator _translator = luaEnv.translator;
                _translator.PushAny(_L, p0);
                _translator.PushAny(_L, p1);
                _translator.PushAny(_L, p2);
                _translator.PushAny(_L, p3);
                LuaAPI.xlua_pushinteger(_L, p4);
                LuaAPI.xlua_pushinteger(_L, p5);
                PCall(_L, 6, 1, errFunc);
                
                UnityEngine.GameObject __gen_ret = (UnityEngine.GameObject)_translator.GetObject(_L, errFunc + 1, typeof(UnityEngine.GameObject));
                LuaAPI.lua_settop(_L, errFunc - 1);
                return __gen_ret;
            } finally {
                System.Threading.Monitor.Exit(stack0);
            }
        }
        
        /// <summary>
        /// Pushes an object plus a typed PoolEnv and converts the single result to a List of
        /// HKGameObjectPool.
        /// </summary>
        public System.Collections.Generic.List<HKGameObjectPool> __Gen_Delegate_Imp1546(object p0, PoolEnv p1)
        {
            var _L = luaEnv.rawL;
            System.Object stack0 = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(stack0);
            
            try {
                int errFunc = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
                ObjectTranslator _translator = luaEnv.translator;
                _translator.PushAny(_L, p0);
                _translator.Push(_L, p1);
                PCall(_L, 2, 1, errFunc);
                
                System.Collections.Generic.List<HKGameObjectPool> __gen_ret = (System.Collections.Generic.List<HKGameObjectPool>)_translator.GetObject(_L, errFunc + 1, typeof(System.Collections.Generic.List<HKGameObjectPool>));
                LuaAPI.lua_settop(_L, errFunc - 1);
                return __gen_ret;
            } finally {
                System.Threading.Monitor.Exit(stack0);
            }
        }
        
        /// <summary>
        /// Pushes an object and a bool and converts the one result to a Unity GameObject.
        /// </summary>
        public UnityEngine.GameObject __Gen_Delegate_Imp1547(object p0, bool p1)
        {
            var _L = luaEnv.rawL;
            System.Object stack0 = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(stack0);
            
            try {
                int errFunc = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
                ObjectTranslator _translator = luaEnv.translator;
                _translator.PushAny(_L, p0);
                LuaAPI.lua_pushboolean(_L, p1);
                PCall(_L, 2, 1, errFunc);
                
                UnityEngine.GameObject __gen_ret = (UnityEngine.GameObject)_translator.GetObject(_L, errFunc + 1, typeof(UnityEngine.GameObject));
                LuaAPI.lua_settop(_L, errFunc - 1);
                return __gen_ret;
            } finally {
                System.Threading.Monitor.Exit(stack0);
            }
        }
        
        /// <summary>
        /// Maps a Lua function that returns two values onto a bool return plus an out parameter.
        /// </summary>
        public bool __Gen_Delegate_Imp1548(object p0, out table_equip_postion_shenlian p1)
        {
            var _L = luaEnv.rawL;
            System.Object stack0 = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(stack0);
            
            try {
                int errFunc = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
                ObjectTranslator _translator = luaEnv.translator;
                _translator.PushAny(_L, p0);
                // Asks for two results: the first lands at errFunc + 1 and the second at errFunc +
                // 2.
                PCall(_L, 1, 2, errFunc);
                // The second Lua result fills the out parameter. C# requires it to be assigned
                // before the method returns normally, and it must be read before settop removes
                // both result slots.
                p1 = (table_equip_postion_shenlian)_translator.GetObject(_L, errFunc + 2, typeof(table_equip_postion_shenlian));
                
                // The first Lua result is the method's return value, read with Lua truthiness.
                // Example: with errFunc = 3, the bool comes from slot 4, the out value from slot
                // 5, and the top is then set to 2.
                bool __gen_ret = LuaAPI.lua_toboolean(_L, errFunc + 1);
                LuaAPI.lua_settop(_L, errFunc - 1);
                return __gen_ret;
            } finally {
                System.Threading.Monitor.Exit(stack0);
            }
        }
        
        /// <summary>
        /// One object in, one result read through the typed Get overload into an
        /// HKPropertyType.ValueType out variable, with no cast needed.
        /// </summary>
        public HKPropertyType.ValueType __Gen_Delegate_Imp1549(object p0)
        {
            var _L = luaEnv.rawL;
            System.Object stack0 = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(stack0);
            
            try {
                int errFunc = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
                ObjectTranslator _translator = luaEnv.translator;
                _translator.PushAny(_L, p0);
                PCall(_L, 1, 1, errFunc);
                _translator.Get(_L, errFunc + 1, out HKPropertyType.ValueType __gen_ret);
                LuaAPI.lua_settop(_L, errFunc - 1);
                return __gen_ret;
            } finally {
                System.Threading.Monitor.Exit(stack0);
            }
        }
        
        /// <summary>
        /// Sends an object and an HKPropertyType.ValueType and expects no result. The typed Push is
        /// chosen from the parameter's declared type.
        /// </summary>
        public void __Gen_Delegate_Imp1550(object p0, HKPropertyType.ValueType p1)
        {
            var _L = luaEnv.rawL;
            System.Object stack0 = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(stack0);
            
            try {
                int errFunc = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
                ObjectTranslator _translator = luaEnv.translator;
                _translator.PushAny(_L, p0);
                _translator.Push(_L, p1);
                PCall(_L, 2, 0, errFunc);
                LuaAPI.lua_settop(_L, errFunc - 1);
            } finally {
                System.Threading.Monitor.Exit(stack0);
            }
        }
        
        /// <summary>
        /// Sends an object and an HKTreaSureDefine.TreaSureType through the typed Push and requests
        /// zero results.
        /// </summary>
        public void __Gen_Delegate_Imp1551(object p0, HKTreaSureDefine.TreaSureType p1)
        {
            var _L = luaEnv.rawL;
            System.Object stack0 = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(stack0);
            
            try {
                int errFunc = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
                ObjectTranslator _translator = luaEnv.translator;
                _translator.PushAny(_L, p0);
                _translator.Push(_L, p1);
                PCall(_L, 2, 0, errFunc);
                LuaAPI.lua_settop(_L, errFunc - 1);
            } finally {
                System.Threading.Monitor.Exit(stack0);
            }
        }
        
        /// <summary>
        /// Returns an HKTreaSureDefine.TreaSureType read back through the typed Get overload, the
        /// counterpart of the typed push used when the same type is an argument.
        /// </summary>
        public HKTreaSureDefine.TreaSureType __Gen_Delegate_Imp1552(object p0)
        {
            var _L = luaEnv.rawL;
            System.Object stack0 = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(stack0);
            
            try {
                int errFunc = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
                ObjectTranslator _translator = luaEnv.translator;
                _translator.PushAny(_L, p0);
                PCall(_L, 1, 1, errFunc);
                _translator.Get(_L, errFunc + 1, out HKTreaSureDefine.TreaSureType __gen_ret);
                LuaAPI.lua_settop(_L, errFunc - 1);
                return __gen_ret;
            } finally {
                System.Threading.Monitor.Exit(stack0);
            }
        }
        
        /// <summary>
        /// Five mixed arguments pushed strictly in declaration order: object, int, object, bool,
        /// then the typed TreaSureType. Each uses the push that matches its declared type, and no
        /// result is requested.
        /// </summary>
        public void __Gen_Delegate_Imp1553(object p0, int p1, object p2, bool p3, HKTreaSureDefine.TreaSureType p4)
        {
            var _L = luaEnv.rawL;
            System.Object stack0 = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(stack0);
            
            try {
                int errFunc = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
                ObjectTranslator _translator = luaEnv.translator;
                _translator.PushAny(_L, p0);
                LuaAPI.xlua_pushinteger(_L, p1);
                _translator.PushAny(_L, p2);
                LuaAPI.lua_pushboolean(_L, p3);
                _translator.Push(_L, p4);
                PCall(_L, 5, 0, errFunc);
                LuaAPI.lua_settop(_L, errFunc - 1);
            } finally {
                System.Threading.Monitor.Exit(stack0);
            }
        }
        
        /// <summary>
        /// Six mixed arguments in declaration order: object, int, object, typed ValueType, bool and
        /// typed TreaSureType. Reordering any push without changing the Lua side would hand values
        /// to the wrong Lua parameters.
        /// </summary>
        public void __Gen_Delegate_Imp1554(object p0, int p1, object p2, HKPropertyType.ValueType p3, bool p4, HKTreaSureDefine.TreaSureType p5)
        {
            var _L = luaEnv.rawL;
            System.Object stack0 = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(stack0);
            
            try {
                int errFunc = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
                ObjectTranslator _translator = luaEnv.translator;
                _translator.PushAny(_L, p0);
                LuaAPI.xlua_pushinteger(_L, p1);
                _translator.PushAny(_L, p2);
                _translator.Push(_L, p3);
                LuaAPI.lua_pushboolean(_L, p4);
                _translator.Push(_L, p5);
                PCall(_L, 6, 0, errFunc);
                LuaAPI.lua_settop(_L, errFunc - 1);
            } finally {
                System.Threading.Monitor.Exit(stack0);
            }
        }
        
        /// <summary>
        /// Two objects in, one result converted to a dictionary of string keys to LitJson.JsonData.
        /// The full generic type is named in typeof and matched by the cast.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, LitJson.JsonData> __Gen_Delegate_Imp1555(object p0, object p1)
        {
            var _L = luaEnv.rawL;
            System.Object stack0 = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(stack0);
            
            try {
                int errFunc = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
                ObjectTranslator _translator = luaEnv.translator;
                _translator.PushAny(_L, p0);
                _translator.PushAny(_L, p1);
                PCall(_L, 2, 1, errFunc);
                
                System.Collections.Generic.Dictionary<string, LitJson.JsonData> __gen_ret = (System.Collections.Generic.Dictionary<string, LitJson.JsonData>)_translator.GetObject(_L, errFunc + 1, typeof(System.Collections.Generic.Dictionary<string, LitJson.JsonData>));
                LuaAPI.lua_settop(_L, errFunc - 1);
                return __gen_ret;
            } finally {
                System.Threading.Monitor.Exit(stack0);
            }
        }
        
    }
}
