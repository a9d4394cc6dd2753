/*
 * Each method lets C# call one Lua function through a fixed signature. It takes the Lua
 * environment lock, uses pcall_prepare to put an error handler and the Lua function from
 * luaReference on the stack, and pushes the arguments left to right with the conversion that fits
 * each C# type. It then runs PCall, reads any results back into C# types, and trims the stack to
 * the height it had before. All methods share luaEnv's raw state, translator and luaEnvLock, so
 * calls from different threads are serialized on that one monitor. The required order is prepare,
 * push, call, read results, reset the stack: a read after the reset would look at slots that no
 * longer belong to the call.
 */
using LuaAPI = XLua.LuaDLL.Lua;


namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        /// <summary>
        /// Passes an untyped object, a Vector3 and three floats to the Lua function and discards
        /// any result it returns.
        /// </summary>
        public void __Gen_Delegate_Imp2997(object p0, UnityEngine.Vector3 p1, float p2, float p3, float p4)
        {
            var L = luaEnv.rawL;
            var translator = luaEnv.translator;
            // The monitor comes from the environment, so every method here contends on the same
            // lock as any other code that enters luaEnvLock.
            object __gen_lock_obj = luaEnv.luaEnvLock;
            // The lock is entered before any stack access because the raw Lua state is shared, and
            // interleaved pushes from two threads would mix their arguments on one stack.
            System.Threading.Monitor.Enter(__gen_lock_obj);
            try
            {
                // pcall_prepare puts an error handler and then the Lua function on the stack and
                // returns the handler's index, so the function sits at __gen_error + 1 and the
                // arguments follow. For example, if it returns 4, the function is at 5 and p0..p4
                // land at 6..10.
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                // p0 goes through PushAny, the Vector3 through its own push, and each float is
                // widened to a Lua number (a double) by lua_pushnumber.
                translator.PushAny(L, p0);
                translator.PushUnityEngineVector3(L, p1);
                LuaAPI.lua_pushnumber(L, p2);
                LuaAPI.lua_pushnumber(L, p3);
                LuaAPI.lua_pushnumber(L, p4);
                
                // Five arguments and zero results: PCall consumes the function and its arguments,
                // leaving the handler as the top value.
                PCall(L, 5, 0, __gen_error);
                
                // Setting the top to __gen_error - 1 also pops the handler, so the stack returns
                // to its height before pcall_prepare. With the handler at 4, the top goes back to
                // 3.
                LuaAPI.lua_settop(L, __gen_error - 1);
            }
            finally
            {
                // The finally releases the lock on every exit path, including when PCall throws.
                System.Threading.Monitor.Exit(__gen_lock_obj);
            }
        }
        
        /// <summary>
        /// Same shape as __Gen_Delegate_Imp2997 plus a trailing bool, so the Lua function receives
        /// six arguments and p5 arrives as a Lua boolean rather than a number.
        /// </summary>
        public void __Gen_Delegate_Imp2998(object p0, UnityEngine.Vector3 p1, float p2, float p3, float p4, bool p5)
        {
            var L = luaEnv.rawL;
            var translator = luaEnv.translator;
            object __gen_lock_obj = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(__gen_lock_obj);
            try
            {
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                translator.PushUnityEngineVector3(L, p1);
                LuaAPI.lua_pushnumber(L, p2);
                LuaAPI.lua_pushnumber(L, p3);
                LuaAPI.lua_pushnumber(L, p4);
                LuaAPI.lua_pushboolean(L, p5);
                
                PCall(L, 6, 0, __gen_error);
                
                LuaAPI.lua_settop(L, __gen_error - 1);
            }
            finally
            {
                System.Threading.Monitor.Exit(__gen_lock_obj);
            }
        }
        
        /// <summary>
        /// Returns a Matrix4x4 built from the Lua function's single result. The float p1 is widened
        /// to a double on the way in.
        /// </summary>
        public UnityEngine.Matrix4x4 __Gen_Delegate_Imp2999(object p0, float p1)
        {
            var L = luaEnv.rawL;
            var translator = luaEnv.translator;
            object __gen_lock_obj = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(__gen_lock_obj);
            try
            {
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.lua_pushnumber(L, p1);
                
                // One result is requested, so exactly one value sits at __gen_error + 1 after the
                // call whatever the Lua function returned. Lua pads a missing result with nil and
                // drops any extras.
                PCall(L, 2, 1, __gen_error);
                // Matrix4x4 is a struct, so it is read through the out overload of Get instead of
                // GetObject and a cast.
                UnityEngine.Matrix4x4 __gen_ret;translator.Get(L, __gen_error + 1, out __gen_ret);
                // The result is copied into a local before the reset because lua_settop discards
                // the slot it was read from.
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(__gen_lock_obj);
            }
        }
        
        /// <summary>
        /// Both untyped arguments go through PushAny, which chooses the Lua representation from
        /// each value at run time. The single result is fetched as an HKMessage.
        /// </summary>
        public VelbeLio.HKMessage __Gen_Delegate_Imp3000(object p0, object p1)
        {
            var L = luaEnv.rawL;
            var translator = luaEnv.translator;
            object __gen_lock_obj = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(__gen_lock_obj);
            try
            {
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                
                PCall(L, 2, 1, __gen_error);
                // GetObject is given the target type and its result is cast. A null passes through
                // the cast as null, and an object of another type makes the cast throw
                // InvalidCastException.
                VelbeLio.HKMessage __gen_ret = (VelbeLio.HKMessage)translator.GetObject(L,  __gen_error + 1, typeof(VelbeLio.HKMessage));
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(__gen_lock_obj);
            }
        }
        
        /// <summary>
        /// Single-argument call returning an interface-typed object: the value GetObject produces
        /// must implement IPooledObject or the cast throws.
        /// </summary>
        public VelbeLio.IPooledObject __Gen_Delegate_Imp3001(object p0)
        {
            var L = luaEnv.rawL;
            var translator = luaEnv.translator;
            object __gen_lock_obj = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(__gen_lock_obj);
            try
            {
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                
                // After PCall, __gen_error + 1 (the slot the function occupied) holds the first
                // and only result.
                PCall(L, 1, 1, __gen_error);
                VelbeLio.IPooledObject __gen_ret = (VelbeLio.IPooledObject)translator.GetObject(L,  __gen_error + 1, typeof(VelbeLio.IPooledObject));
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(__gen_lock_obj);
            }
        }
        
        /// <summary>
        /// FrameState is read through the out form of Get, the same path this file uses for
        /// Matrix4x4 and DictionaryEntry, rather than GetObject with a cast.
        /// </summary>
        public FrameState __Gen_Delegate_Imp3002(object p0)
        {
            var L = luaEnv.rawL;
            var translator = luaEnv.translator;
            object __gen_lock_obj = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(__gen_lock_obj);
            try
            {
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, __gen_error);
                FrameState __gen_ret;translator.Get(L, __gen_error + 1, out __gen_ret);
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(__gen_lock_obj);
            }
        }
        
        /// <summary>
        /// Four objects and a bool go in. The result is requested as typeof(object), so no cast
        /// follows and whatever the translator produces for the Lua value is returned as is.
        /// </summary>
        public object __Gen_Delegate_Imp3003(object p0, object p1, object p2, object p3, bool p4)
        {
            var L = luaEnv.rawL;
            var translator = luaEnv.translator;
            object __gen_lock_obj = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(__gen_lock_obj);
            try
            {
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                translator.PushAny(L, p3);
                LuaAPI.lua_pushboolean(L, p4);
                
                // Five arguments and one result: above the function lie p0..p3 and then the
                // boolean p4, in declaration order.
                PCall(L, 5, 1, __gen_error);
                object __gen_ret = translator.GetObject(L, __gen_error + 1, typeof(object));
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(__gen_lock_obj);
            }
        }
        
        /// <summary>
        /// Same as __Gen_Delegate_Imp3003 with a second bool, giving six arguments. The count given
        /// to PCall must match the pushes above it.
        /// </summary>
        public object __Gen_Delegate_Imp3004(object p0, object p1, object p2, object p3, bool p4, bool p5)
        {
            var L = luaEnv.rawL;
            var translator = luaEnv.translator;
            object __gen_lock_obj = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(__gen_lock_obj);
            try
            {
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                translator.PushAny(L, p3);
                LuaAPI.lua_pushboolean(L, p4);
                LuaAPI.lua_pushboolean(L, p5);
                
                // Lua finds the function at top minus nargs. If this count said 5 while six values
                // were pushed, the slot holding p0 would be taken as the function to call.
                PCall(L, 6, 1, __gen_error);
                object __gen_ret = translator.GetObject(L, __gen_error + 1, typeof(object));
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(__gen_lock_obj);
            }
        }
        
        /// <summary>
        /// Passes one object and returns the result as ICLRType through GetObject and a cast.
        /// </summary>
        public CLRSharp.ICLRType __Gen_Delegate_Imp3005(object p0)
        {
            var L = luaEnv.rawL;
            var translator = luaEnv.translator;
            object __gen_lock_obj = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(__gen_lock_obj);
            try
            {
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, __gen_error);
                CLRSharp.ICLRType __gen_ret = (CLRSharp.ICLRType)translator.GetObject(L,  __gen_error + 1, typeof(CLRSharp.ICLRType));
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(__gen_lock_obj);
            }
        }
        
        /// <summary>
        /// Same one-in, one-out flow as __Gen_Delegate_Imp3005; only the type given to GetObject
        /// and the cast target differ.
        /// </summary>
        public CLRSharp.MethodParamList __Gen_Delegate_Imp3006(object p0)
        {
            var L = luaEnv.rawL;
            var translator = luaEnv.translator;
            object __gen_lock_obj = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(__gen_lock_obj);
            try
            {
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, __gen_error);
                CLRSharp.MethodParamList __gen_ret = (CLRSharp.MethodParamList)translator.GetObject(L,  __gen_error + 1, typeof(CLRSharp.MethodParamList));
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(__gen_lock_obj);
            }
        }
        
        /// <summary>
        /// uint arguments go through xlua_pushuint and the result comes back through xlua_touint,
        /// so values above int.MaxValue, such as 3000000000, stay unsigned on the C# side and are
        /// not converted to int first.
        /// </summary>
        public uint __Gen_Delegate_Imp3007(object p0, uint p1, uint p2)
        {
            var L = luaEnv.rawL;
            var translator = luaEnv.translator;
            object __gen_lock_obj = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(__gen_lock_obj);
            try
            {
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushuint(L, p1);
                LuaAPI.xlua_pushuint(L, p2);
                
                PCall(L, 3, 1, __gen_error);
                uint __gen_ret = LuaAPI.xlua_touint(L, __gen_error + 1);
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(__gen_lock_obj);
            }
        }
        
        /// <summary>
        /// A uint comes before the object, so the pushes follow the parameter list exactly rather
        /// than being grouped by type: the Lua function sees (p0, p1, p2, p3).
        /// </summary>
        public bool __Gen_Delegate_Imp3008(uint p0, object p1, uint p2, uint p3)
        {
            var L = luaEnv.rawL;
            var translator = luaEnv.translator;
            object __gen_lock_obj = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(__gen_lock_obj);
            try
            {
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                LuaAPI.xlua_pushuint(L, p0);
                translator.PushAny(L, p1);
                LuaAPI.xlua_pushuint(L, p2);
                LuaAPI.xlua_pushuint(L, p3);
                
                PCall(L, 4, 1, __gen_error);
                // lua_toboolean follows Lua truth rules: only nil and false give false, so a
                // returned 0 or empty string becomes true.
                bool __gen_ret = LuaAPI.lua_toboolean(L, __gen_error + 1);
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(__gen_lock_obj);
            }
        }
        
        /// <summary>
        /// The byte p2 is pushed with xlua_pushinteger, which widens it to int, so 255 arrives in
        /// Lua as 255.
        /// </summary>
        public uint __Gen_Delegate_Imp3009(object p0, uint p1, byte p2)
        {
            var L = luaEnv.rawL;
            var translator = luaEnv.translator;
            object __gen_lock_obj = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(__gen_lock_obj);
            try
            {
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushuint(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);
                
                PCall(L, 3, 1, __gen_error);
                uint __gen_ret = LuaAPI.xlua_touint(L, __gen_error + 1);
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(__gen_lock_obj);
            }
        }
        
        /// <summary>
        /// Returns a byte narrowed from the integer the Lua function returns. The byte argument p3
        /// is widened the same way as in the method above.
        /// </summary>
        public byte __Gen_Delegate_Imp3010(object p0, object p1, uint p2, byte p3)
        {
            var L = luaEnv.rawL;
            var translator = luaEnv.translator;
            object __gen_lock_obj = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(__gen_lock_obj);
            try
            {
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                LuaAPI.xlua_pushuint(L, p2);
                LuaAPI.xlua_pushinteger(L, p3);
                
                PCall(L, 4, 1, __gen_error);
                // The (byte) cast keeps only the low 8 bits in an unchecked context, so a Lua
                // result of 300 becomes 44 and -1 becomes 255.
                byte __gen_ret = (byte)LuaAPI.xlua_tointeger(L, __gen_error + 1);
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(__gen_lock_obj);
            }
        }
        
        /// <summary>
        /// Like __Gen_Delegate_Imp3010 with one more byte argument, for five in all. Both byte
        /// inputs are widened with xlua_pushinteger and the result is narrowed by the same cast.
        /// </summary>
        public byte __Gen_Delegate_Imp3011(object p0, object p1, uint p2, byte p3, byte p4)
        {
            var L = luaEnv.rawL;
            var translator = luaEnv.translator;
            object __gen_lock_obj = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(__gen_lock_obj);
            try
            {
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                LuaAPI.xlua_pushuint(L, p2);
                LuaAPI.xlua_pushinteger(L, p3);
                LuaAPI.xlua_pushinteger(L, p4);
                
                PCall(L, 5, 1, __gen_error);
                byte __gen_ret = (byte)LuaAPI.xlua_tointeger(L, __gen_error + 1);
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(__gen_lock_obj);
            }
        }
        
        /// <summary>
        /// No return value: two objects are interleaved with three uints, and each is pushed with
        /// the call for its type in parameter order.
        /// </summary>
        public void __Gen_Delegate_Imp3012(object p0, uint p1, uint p2, object p3, uint p4)
        {
            var L = luaEnv.rawL;
            var translator = luaEnv.translator;
            object __gen_lock_obj = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(__gen_lock_obj);
            try
            {
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushuint(L, p1);
                LuaAPI.xlua_pushuint(L, p2);
                translator.PushAny(L, p3);
                LuaAPI.xlua_pushuint(L, p4);
                
                PCall(L, 5, 0, __gen_error);
                
                LuaAPI.lua_settop(L, __gen_error - 1);
            }
            finally
            {
                System.Threading.Monitor.Exit(__gen_lock_obj);
            }
        }
        
        /// <summary>
        /// Maps two Lua return values onto a bool return value and an out int.
        /// </summary>
        public bool __Gen_Delegate_Imp3013(object p0, out int p1)
        {
            var L = luaEnv.rawL;
            var translator = luaEnv.translator;
            object __gen_lock_obj = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(__gen_lock_obj);
            try
            {
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                
                // Two results are requested, so the first Lua return value lands at __gen_error +
                // 1 and the second at __gen_error + 2. If the function returns only one value, the
                // second slot holds nil.
                PCall(L, 1, 2, __gen_error);
                // p1 takes the second result and the return value takes the first, and both reads
                // happen before the reset. p1 is assigned only if PCall returns normally.
                p1 = LuaAPI.xlua_tointeger(L, __gen_error + 2);
                bool __gen_ret = LuaAPI.lua_toboolean(L, __gen_error + 1);
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(__gen_lock_obj);
            }
        }
        
        /// <summary>
        /// The ulong values go through lua_pushuint64 and lua_touint64 instead of lua_pushnumber. A
        /// double cannot hold every integer above 2^53; for example, 9007199254740993 would not
        /// survive the round trip.
        /// </summary>
        public ulong __Gen_Delegate_Imp3014(uint p0, ulong p1, ulong p2)
        {
            var L = luaEnv.rawL;
            var translator = luaEnv.translator;
            object __gen_lock_obj = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(__gen_lock_obj);
            try
            {
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                LuaAPI.xlua_pushuint(L, p0);
                LuaAPI.lua_pushuint64(L, p1);
                LuaAPI.lua_pushuint64(L, p2);
                
                PCall(L, 3, 1, __gen_error);
                ulong __gen_ret = LuaAPI.lua_touint64(L, __gen_error + 1);
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(__gen_lock_obj);
            }
        }
        
        /// <summary>
        /// Three ulong arguments and one ulong result; the flow matches __Gen_Delegate_Imp3014
        /// except that the first argument is also 64-bit.
        /// </summary>
        public ulong __Gen_Delegate_Imp3015(ulong p0, ulong p1, ulong p2)
        {
            var L = luaEnv.rawL;
            var translator = luaEnv.translator;
            object __gen_lock_obj = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(__gen_lock_obj);
            try
            {
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                LuaAPI.lua_pushuint64(L, p0);
                LuaAPI.lua_pushuint64(L, p1);
                LuaAPI.lua_pushuint64(L, p2);
                
                PCall(L, 3, 1, __gen_error);
                ulong __gen_ret = LuaAPI.lua_touint64(L, __gen_error + 1);
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(__gen_lock_obj);
            }
        }
        
        /// <summary>
        /// Six arguments, one uint followed by five ulongs, are pushed in declaration order, and a
        /// single ulong is read back.
        /// </summary>
        public ulong __Gen_Delegate_Imp3016(uint p0, ulong p1, ulong p2, ulong p3, ulong p4, ulong p5)
        {
            var L = luaEnv.rawL;
            var translator = luaEnv.translator;
            object __gen_lock_obj = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(__gen_lock_obj);
            try
            {
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                LuaAPI.xlua_pushuint(L, p0);
                LuaAPI.lua_pushuint64(L, p1);
                LuaAPI.lua_pushuint64(L, p2);
                LuaAPI.lua_pushuint64(L, p3);
                LuaAPI.lua_pushuint64(L, p4);
                LuaAPI.lua_pushuint64(L, p5);
                
                PCall(L, 6, 1, __gen_error);
                ulong __gen_ret = LuaAPI.lua_touint64(L, __gen_error + 1);
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(__gen_lock_obj);
            }
        }
        
        /// <summary>
        /// A bool sits between ulong arguments and is pushed as a Lua boolean in its declared
        /// place, so the Lua function's fourth parameter is the boolean.
        /// </summary>
        public void __Gen_Delegate_Imp3017(uint p0, ulong p1, ulong p2, bool p3, ulong p4)
        {
            var L = luaEnv.rawL;
            var translator = luaEnv.translator;
            object __gen_lock_obj = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(__gen_lock_obj);
            try
            {
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                LuaAPI.xlua_pushuint(L, p0);
                LuaAPI.lua_pushuint64(L, p1);
                LuaAPI.lua_pushuint64(L, p2);
                LuaAPI.lua_pushboolean(L, p3);
                LuaAPI.lua_pushuint64(L, p4);
                
                // No results are requested, so after PCall only the handler is left above the
                // caller's stack, and the reset removes it.
                PCall(L, 5, 0, __gen_error);
                
                LuaAPI.lua_settop(L, __gen_error - 1);
            }
            finally
            {
                System.Threading.Monitor.Exit(__gen_lock_obj);
            }
        }
        
        /// <summary>
        /// The signed and unsigned 32-bit inputs use separate push calls, and the int result is
        /// read with xlua_tointeger.
        /// </summary>
        public int __Gen_Delegate_Imp3018(int p0, uint p1)
        {
            var L = luaEnv.rawL;
            var translator = luaEnv.translator;
            object __gen_lock_obj = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(__gen_lock_obj);
            try
            {
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                LuaAPI.xlua_pushinteger(L, p0);
                LuaAPI.xlua_pushuint(L, p1);
                
                PCall(L, 2, 1, __gen_error);
                int __gen_ret = LuaAPI.xlua_tointeger(L, __gen_error + 1);
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(__gen_lock_obj);
            }
        }
        
        /// <summary>
        /// An object and a signed int go in, and an unsigned int comes out, read with xlua_touint.
        /// </summary>
        public uint __Gen_Delegate_Imp3019(object p0, int p1)
        {
            var L = luaEnv.rawL;
            var translator = luaEnv.translator;
            object __gen_lock_obj = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(__gen_lock_obj);
            try
            {
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                
                PCall(L, 2, 1, __gen_error);
                uint __gen_ret = LuaAPI.xlua_touint(L, __gen_error + 1);
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(__gen_lock_obj);
            }
        }
        
        /// <summary>
        /// The long values use lua_pushint64, which keeps the full signed 64-bit range,
        /// long.MinValue included, instead of passing a double.
        /// </summary>
        public void __Gen_Delegate_Imp3020(object p0, long p1, long p2)
        {
            var L = luaEnv.rawL;
            var translator = luaEnv.translator;
            object __gen_lock_obj = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(__gen_lock_obj);
            try
            {
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.lua_pushint64(L, p1);
                LuaAPI.lua_pushint64(L, p2);
                
                PCall(L, 3, 0, __gen_error);
                
                LuaAPI.lua_settop(L, __gen_error - 1);
            }
            finally
            {
                System.Threading.Monitor.Exit(__gen_lock_obj);
            }
        }
        
        /// <summary>
        /// Calls the Lua function with no arguments and casts its single result to ResourceManager.
        /// </summary>
        public System.Resources.ResourceManager __Gen_Delegate_Imp3021()
        {
            var L = luaEnv.rawL;
            var translator = luaEnv.translator;
            object __gen_lock_obj = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(__gen_lock_obj);
            try
            {
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                // With zero arguments the function is the only value above the handler, so PCall
                // is told 0 arguments and 1 result.
                PCall(L, 0, 1, __gen_error);
                System.Resources.ResourceManager __gen_ret = (System.Resources.ResourceManager)translator.GetObject(L,  __gen_error + 1, typeof(System.Resources.ResourceManager));
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(__gen_lock_obj);
            }
        }
        
        /// <summary>
        /// Zero-argument call returning a CultureInfo, with the same flow as
        /// __Gen_Delegate_Imp3021.
        /// </summary>
        public System.Globalization.CultureInfo __Gen_Delegate_Imp3022()
        {
            var L = luaEnv.rawL;
            var translator = luaEnv.translator;
            object __gen_lock_obj = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(__gen_lock_obj);
            try
            {
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                PCall(L, 0, 1, __gen_error);
                System.Globalization.CultureInfo __gen_ret = (System.Globalization.CultureInfo)translator.GetObject(L,  __gen_error + 1, typeof(System.Globalization.CultureInfo));
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(__gen_lock_obj);
            }
        }
        
        /// <summary>
        /// An object, a uint and an int are passed in that order, and no result is read.
        /// </summary>
        public void __Gen_Delegate_Imp3023(object p0, uint p1, int p2)
        {
            var L = luaEnv.rawL;
            var translator = luaEnv.translator;
            object __gen_lock_obj = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(__gen_lock_obj);
            try
            {
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushuint(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);
                
                PCall(L, 3, 0, __gen_error);
                
                LuaAPI.lua_settop(L, __gen_error - 1);
            }
            finally
            {
                System.Threading.Monitor.Exit(__gen_lock_obj);
            }
        }
        
        /// <summary>
        /// Adds a trailing uint to the __Gen_Delegate_Imp3023 signature; the four pushes match the
        /// count of 4 given to PCall.
        /// </summary>
        public void __Gen_Delegate_Imp3024(object p0, uint p1, int p2, uint p3)
        {
            var L = luaEnv.rawL;
            var translator = luaEnv.translator;
            object __gen_lock_obj = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(__gen_lock_obj);
            try
            {
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushuint(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);
                LuaAPI.xlua_pushuint(L, p3);
                
                PCall(L, 4, 0, __gen_error);
                
                LuaAPI.lua_settop(L, __gen_error - 1);
            }
            finally
            {
                System.Threading.Monitor.Exit(__gen_lock_obj);
            }
        }
        
        /// <summary>
        /// Same arguments as __Gen_Delegate_Imp3023, but one uint result is read before the stack
        /// reset.
        /// </summary>
        public uint __Gen_Delegate_Imp3025(object p0, uint p1, int p2)
        {
            var L = luaEnv.rawL;
            var translator = luaEnv.translator;
            object __gen_lock_obj = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(__gen_lock_obj);
            try
            {
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushuint(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);
                
                PCall(L, 3, 1, __gen_error);
                uint __gen_ret = LuaAPI.xlua_touint(L, __gen_error + 1);
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(__gen_lock_obj);
            }
        }
        
        /// <summary>
        /// Same arguments as __Gen_Delegate_Imp3024, with a uint result read from __gen_error + 1.
        /// </summary>
        public uint __Gen_Delegate_Imp3026(object p0, uint p1, int p2, uint p3)
        {
            var L = luaEnv.rawL;
            var translator = luaEnv.translator;
            object __gen_lock_obj = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(__gen_lock_obj);
            try
            {
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushuint(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);
                LuaAPI.xlua_pushuint(L, p3);
                
                PCall(L, 4, 1, __gen_error);
                uint __gen_ret = LuaAPI.xlua_touint(L, __gen_error + 1);
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(__gen_lock_obj);
            }
        }
        
        /// <summary>
        /// The objects at positions 0 and 2 go through PushAny while the numbers between them use
        /// typed pushes, so this mixed signature reaches Lua in its exact declared order.
        /// </summary>
        public void __Gen_Delegate_Imp3027(object p0, uint p1, object p2, int p3, uint p4)
        {
            var L = luaEnv.rawL;
            var translator = luaEnv.translator;
            object __gen_lock_obj = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(__gen_lock_obj);
            try
            {
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushuint(L, p1);
                translator.PushAny(L, p2);
                LuaAPI.xlua_pushinteger(L, p3);
                LuaAPI.xlua_pushuint(L, p4);
                
                PCall(L, 5, 0, __gen_error);
                
                LuaAPI.lua_settop(L, __gen_error - 1);
            }
            finally
            {
                System.Threading.Monitor.Exit(__gen_lock_obj);
            }
        }
        
        /// <summary>
        /// Takes the first four parameters of __Gen_Delegate_Imp3027 and returns a uint instead of
        /// nothing.
        /// </summary>
        public uint __Gen_Delegate_Imp3028(object p0, uint p1, object p2, int p3)
        {
            var L = luaEnv.rawL;
            var translator = luaEnv.translator;
            object __gen_lock_obj = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(__gen_lock_obj);
            try
            {
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushuint(L, p1);
                translator.PushAny(L, p2);
                LuaAPI.xlua_pushinteger(L, p3);
                
                PCall(L, 4, 1, __gen_error);
                uint __gen_ret = LuaAPI.xlua_touint(L, __gen_error + 1);
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(__gen_lock_obj);
            }
        }
        
        /// <summary>
        /// The GUILayoutOption array is spread into separate Lua arguments rather than passed as
        /// one value.
        /// </summary>
        public void __Gen_Delegate_Imp3029(object p0, UnityEngine.GUILayoutOption[] p1)
        {
            var L = luaEnv.rawL;
            var translator = luaEnv.translator;
            object __gen_lock_obj = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(__gen_lock_obj);
            try
            {
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                // A null array adds no arguments, so the Lua function then receives only p0.
                if (p1 != null)
                {
                    for (int __gen_i = 0; __gen_i < p1.Length; ++__gen_i)
                    {
                        // Each element is pushed with translator.Push in index order; an empty
                        // array pushes nothing, the same as null.
                        translator.Push(L, p1[__gen_i]);
                    }
                }
                
                // The argument count mirrors the pushes, p0 plus one per element: 1 + 3 = 4 for a
                // three-element array, and 1 for null or empty.
                PCall(L, 1 + (p1 != null ? p1.Length : 0), 0, __gen_error);
                
                LuaAPI.lua_settop(L, __gen_error - 1);
            }
            finally
            {
                System.Threading.Monitor.Exit(__gen_lock_obj);
            }
        }
        
        /// <summary>
        /// Here an int comes before a uint, the reverse of __Gen_Delegate_Imp3025. The push calls
        /// must keep this order to line up with the Lua parameters.
        /// </summary>
        public uint __Gen_Delegate_Imp3030(object p0, int p1, uint p2)
        {
            var L = luaEnv.rawL;
            var translator = luaEnv.translator;
            object __gen_lock_obj = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(__gen_lock_obj);
            try
            {
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                LuaAPI.xlua_pushuint(L, p2);
                
                PCall(L, 3, 1, __gen_error);
                uint __gen_ret = LuaAPI.xlua_touint(L, __gen_error + 1);
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(__gen_lock_obj);
            }
        }
        
        /// <summary>
        /// Six mixed arguments: the LabelAnchor value goes through translator.Push, the Vector2
        /// through its own push, the two objects through PushAny, and the int and float through
        /// numeric pushes.
        /// </summary>
        public void __Gen_Delegate_Imp3031(object p0, CodeStage.AdvanecedFPSCounter.Label.LabelAnchor p1, UnityEngine.Vector2 p2, object p3, int p4, float p5)
        {
            var L = luaEnv.rawL;
            var translator = luaEnv.translator;
            object __gen_lock_obj = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(__gen_lock_obj);
            try
            {
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                translator.PushUnityEngineVector2(L, p2);
                translator.PushAny(L, p3);
                LuaAPI.xlua_pushinteger(L, p4);
                LuaAPI.lua_pushnumber(L, p5);
                
                // The count 6 equals the six pushes above, so adding or removing a parameter means
                // changing both the push and this number.
                PCall(L, 6, 0, __gen_error);
                
                LuaAPI.lua_settop(L, __gen_error - 1);
            }
            finally
            {
                System.Threading.Monitor.Exit(__gen_lock_obj);
            }
        }
        
        /// <summary>
        /// Reads one DictionaryEntry result through the out form of Get; DictionaryEntry is a
        /// struct, so no GetObject cast is involved.
        /// </summary>
        public System.Collections.DictionaryEntry __Gen_Delegate_Imp3032(object p0)
        {
            var L = luaEnv.rawL;
            var translator = luaEnv.translator;
            object __gen_lock_obj = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(__gen_lock_obj);
            try
            {
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, __gen_error);
                System.Collections.DictionaryEntry __gen_ret;translator.Get(L, __gen_error + 1, out __gen_ret);
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(__gen_lock_obj);
            }
        }
    }
}
