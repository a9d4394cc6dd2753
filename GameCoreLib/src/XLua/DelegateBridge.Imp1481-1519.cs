/*
 * Each method turns a C# call with a fixed signature into a call of one Lua function held by this
 * bridge, then converts the Lua result back into the C# return type. Every method follows the same
 * order: take the environment's lock, let pcall_prepare place the error handler and the target
 * function on the Lua stack, push the arguments left to right, run PCall with an exact argument
 * and result count, read any result from the slot just above the error handler, and cut the stack
 * back to its earlier height. The lock object, raw state, translator and the two references come
 * from the inherited bridge and are shared by every method here. The stack bookkeeping must
 * therefore stay balanced for the next call on the same state. Plain value types go through the
 * direct integer, 64-bit, boolean or number pushes, while objects, enums and arrays go through the
 * translator.
 */
namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        /// <summary>
        /// Forwards five arguments and expects no result. The byte p3 widens to int for
        /// xlua_pushinteger, so a value like 200 arrives in Lua as 200, not as a negative number.
        /// </summary>
        public void __Gen_Delegate_Imp1481(object p0,int p1,int p2,byte p3,int p4)
        {
            // The lock is taken before rawL is touched because the Lua state is a single shared
            // stack. A second thread pushing between pcall_prepare and PCall would shift every
            // index this method uses. Monitor locks are reentrant, so if the Lua function calls
            // back into C# on the same thread and reaches another bridge method, entering again
            // does not block.
            var _thisL = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_thisL);
            try
            {
                var L = luaEnv.rawL;
                // errFunc is the stack index of the error handler. The code later reads results at
                // errFunc + 1, so the target function sits directly above the handler and the
                // arguments above that. If errFunc is 1, the function is at 2 and p0 to p4 fill
                // slots 3 to 7.
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                // The static type of p0 is object, so it goes through the translator's PushAny
                // rather than a typed push.
                translator.PushAny(L, p0);
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p1);
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p2);
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p3);
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p4);
                // The 5 must equal the number of values pushed after pcall_prepare. A wrong count
                // would make Lua treat the function itself or a stray slot as an argument. A
                // result count of 0 means nothing the function returns is kept.
                PCall(L, 5, 0, errFunc);
                // Setting the top to errFunc - 1 removes the error handler and anything left after
                // the call, so the stack ends at the height it had before pcall_prepare. Without
                // this, every invocation would leave slots behind and the stack would keep
                // growing.
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
            finally
            {
                // Released in finally so that if any step in the try throws, the environment's
                // lock is still freed for other threads.
                System.Threading.Monitor.Exit(_thisL);
            }
        }
        
        /// <summary>
        /// Same shape with four arguments. p3 is a long, so it uses lua_pushint64 instead of
        /// xlua_pushinteger and keeps all 64 bits rather than being narrowed to int.
        /// </summary>
        public void __Gen_Delegate_Imp1482(object p0,byte p1,byte p2,long p3)
        {
            var _thisL = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_thisL);
            try
            {
                var L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                // Both bytes are widened to int for the push; only the long needs the 64-bit push
                // below.
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p1);
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p2);
                XLua.LuaDLL.Lua.lua_pushint64(L, p3);
                PCall(L, 4, 0, errFunc);
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
            finally
            {
                System.Threading.Monitor.Exit(_thisL);
            }
        }
        
        /// <summary>
        /// The trailing object[] is spread into separate Lua arguments rather than passed as one
        /// value. The Lua function therefore sees p0, then p1, then each element in turn.
        /// </summary>
        public void __Gen_Delegate_Imp1483(object p0,int p1,object[] p2)
        {
            var _thisL = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_thisL);
            try
            {
                var L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p1);
                // A null array adds no arguments at all; it does not become a nil argument.
                if (p2 != null)
                {
                    // Elements are pushed through PushAny in index order, so element 0 becomes the
                    // third Lua argument and the last element the final one.
                    for (int __gen_i = 0; __gen_i < p2.Length; ++__gen_i)
                    {
                        translator.PushAny(L, p2[__gen_i]);
                    }
                }
                // The count is the two fixed arguments plus the array length. With p2 of length 3,
                // Lua receives 5 arguments. With a null or empty array it receives 2, matching
                // what was pushed in each case.
                PCall(L, 2 + (p2 != null ? p2.Length : 0), 0, errFunc);
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
            finally
            {
                System.Threading.Monitor.Exit(_thisL);
            }
        }
        
        /// <summary>
        /// Four-argument variant with no result. The byte p2 is widened to int on its way into Lua.
        /// </summary>
        public void __Gen_Delegate_Imp1484(object p0,int p1,byte p2,int p3)
        {
            var _thisL = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_thisL);
            try
            {
                var L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p1);
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p2);
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p3);
                PCall(L, 4, 0, errFunc);
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
            finally
            {
                System.Threading.Monitor.Exit(_thisL);
            }
        }
        
        /// <summary>
        /// Passes one object followed by six bytes, each widened to int. Lua receives one
        /// translated object and six integers in the range 0 to 255.
        /// </summary>
        public void __Gen_Delegate_Imp1485(object p0,byte p1,byte p2,byte p3,byte p4,byte p5,byte p6)
        {
            var _thisL = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_thisL);
            try
            {
                var L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p1);
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p2);
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p3);
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p4);
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p5);
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p6);
                // 7 counts p0 plus the six bytes pushed above.
                PCall(L, 7, 0, errFunc);
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
            finally
            {
                System.Threading.Monitor.Exit(_thisL);
            }
        }
        
        /// <summary>
        /// Object and integer arguments are interleaved here. p3 goes through PushAny in fourth
        /// position, so the order of Lua arguments matches the C# parameter order exactly.
        /// </summary>
        public void __Gen_Delegate_Imp1486(object p0,byte p1,int p2,object p3,int p4,int p5,int p6)
        {
            var _thisL = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_thisL);
            try
            {
                var L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p1);
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p2);
                // Object parameters go through the translator wherever they appear in the list,
                // not only in first position.
                translator.PushAny(L, p3);
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p4);
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p5);
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p6);
                PCall(L, 7, 0, errFunc);
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
            finally
            {
                System.Threading.Monitor.Exit(_thisL);
            }
        }
        
        /// <summary>
        /// Returns a byte, so it asks PCall for exactly one result and reads it from errFunc + 1,
        /// the slot the called function held before the call.
        /// </summary>
        public byte __Gen_Delegate_Imp1487(bool p0)
        {
            var _thisL = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_thisL);
            try
            {
                var L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                // A C# bool maps directly to a Lua boolean through lua_pushboolean; no translator
                // is needed, so none is fetched.
                XLua.LuaDLL.Lua.lua_pushboolean(L, p0);
                PCall(L, 1, 1, errFunc);
                // xlua_tointeger yields an int, and the explicit cast keeps only the low 8 bits in
                // an unchecked context. A Lua value of 300 comes back as 44, and -1 comes back as
                // 255.
                System.Byte __gen_ret = (System.Byte)XLua.LuaDLL.Lua.xlua_tointeger(L, errFunc + 1);
                // The result is stored in a C# local before lua_settop, because resetting the top
                // discards the slot it was read from.
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(_thisL);
            }
        }
        
        /// <summary>
        /// lua_toboolean follows Lua truth rules: only nil and false give false. A Lua function
        /// returning 0 yields true here.
        /// </summary>
        public bool __Gen_Delegate_Imp1488(byte p0)
        {
            var _thisL = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_thisL);
            try
            {
                var L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                // The byte argument is widened to int and arrives in Lua as a non-negative
                // integer.
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p0);
                PCall(L, 1, 1, errFunc);
                bool __gen_ret = XLua.LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(_thisL);
            }
        }
        
        /// <summary>
        /// Mixes an object, a widened byte, a 64-bit long and a second object. Each value uses the
        /// push that matches its static C# type.
        /// </summary>
        public void __Gen_Delegate_Imp1489(object p0,byte p1,long p2,object p3)
        {
            var _thisL = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_thisL);
            try
            {
                var L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p1);
                // lua_pushint64 keeps the long intact, while the byte on the line above goes
                // through the int push.
                XLua.LuaDLL.Lua.lua_pushint64(L, p2);
                translator.PushAny(L, p3);
                PCall(L, 4, 0, errFunc);
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
            finally
            {
                System.Threading.Monitor.Exit(_thisL);
            }
        }
        
        /// <summary>
        /// The first parameter is an enum, so it uses the typed translator.Push overload rather
        /// than PushAny. The static type selects that overload at compile time.
        /// </summary>
        public void __Gen_Delegate_Imp1490(VelbeLio.LogLevel p0,object p1)
        {
            var _thisL = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_thisL);
            try
            {
                var L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.Push(L, p0);
                translator.PushAny(L, p1);
                PCall(L, 2, 0, errFunc);
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
            finally
            {
                System.Threading.Monitor.Exit(_thisL);
            }
        }
        
        /// <summary>
        /// Enum, object, then a variable tail. The enum and p1 count as two fixed arguments ahead
        /// of the array elements.
        /// </summary>
        public void __Gen_Delegate_Imp1491(VelbeLio.LogLevel p0,object p1,object[] p2)
        {
            var _thisL = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_thisL);
            try
            {
                var L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.Push(L, p0);
                translator.PushAny(L, p1);
                if (p2 != null)
                {
                    for (int __gen_i = 0; __gen_i < p2.Length; ++__gen_i)
                    {
                        translator.PushAny(L, p2[__gen_i]);
                    }
                }
                // For p2 holding 4 elements the count is 2 + 4 = 6; a null p2 gives 2.
                PCall(L, 2 + (p2 != null ? p2.Length : 0), 0, errFunc);
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
            finally
            {
                System.Threading.Monitor.Exit(_thisL);
            }
        }
        
        /// <summary>
        /// Only one fixed argument precedes the spread array, hence the base of 1 in the count
        /// below.
        /// </summary>
        public void __Gen_Delegate_Imp1492(object p0,object[] p1)
        {
            var _thisL = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_thisL);
            try
            {
                var L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                if (p1 != null)
                {
                    for (int __gen_i = 0; __gen_i < p1.Length; ++__gen_i)
                    {
                        translator.PushAny(L, p1[__gen_i]);
                    }
                }
                // If p1 is null or empty, the Lua function is called with p0 alone. If p1 has
                // length 2, it receives 3 arguments.
                PCall(L, 1 + (p1 != null ? p1.Length : 0), 0, errFunc);
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
            finally
            {
                System.Threading.Monitor.Exit(_thisL);
            }
        }
        
        /// <summary>
        /// Takes no arguments, so nothing is pushed between pcall_prepare and PCall, and the
        /// argument count is 0. The translator is fetched only to convert the result.
        /// </summary>
        public HKMyDebug __Gen_Delegate_Imp1493()
        {
            var _thisL = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_thisL);
            try
            {
                var L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                PCall(L, 0, 1, errFunc);
                // GetObject converts the Lua value in the result slot with typeof(HKMyDebug) as
                // the target. The C# cast then throws InvalidCastException if the returned object
                // is of an incompatible type, and passes null through as null.
                HKMyDebug __gen_ret = (HKMyDebug)translator.GetObject(L, errFunc + 1, typeof(HKMyDebug));
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(_thisL);
            }
        }
        
        /// <summary>
        /// Same flow as the method above, with a different target type for the single result.
        /// </summary>
        public HKNetManager __Gen_Delegate_Imp1494()
        {
            var _thisL = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_thisL);
            try
            {
                var L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                PCall(L, 0, 1, errFunc);
                HKNetManager __gen_ret = (HKNetManager)translator.GetObject(L, errFunc + 1, typeof(HKNetManager));
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(_thisL);
            }
        }
        
        /// <summary>
        /// Two arguments go in and one object comes out. GetObject receives the Socket type, and
        /// the cast gives the returned object that static type.
        /// </summary>
        public System.Net.Sockets.Socket __Gen_Delegate_Imp1495(object p0,int p1)
        {
            var _thisL = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_thisL);
            try
            {
                var L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p1);
                PCall(L, 2, 1, errFunc);
                System.Net.Sockets.Socket __gen_ret = (System.Net.Sockets.Socket)translator.GetObject(L, errFunc + 1, typeof(System.Net.Sockets.Socket));
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(_thisL);
            }
        }
        
        /// <summary>
        /// Narrows the int from xlua_tointeger to 16 bits. In an unchecked context, 70000 becomes
        /// 4464 and 40000 becomes -25536.
        /// </summary>
        public short __Gen_Delegate_Imp1496()
        {
            var _thisL = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_thisL);
            try
            {
                var L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                // No translator is fetched here, since neither the arguments nor the result need
                // object conversion.
                PCall(L, 0, 1, errFunc);
                System.Int16 __gen_ret = (System.Int16)XLua.LuaDLL.Lua.xlua_tointeger(L, errFunc + 1);
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(_thisL);
            }
        }
        
        /// <summary>
        /// Byte result with no arguments. The same low-8-bit cast as in the bool-argument method
        /// applies, so only values 0 to 255 come back unchanged.
        /// </summary>
        public byte __Gen_Delegate_Imp1497()
        {
            var _thisL = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_thisL);
            try
            {
                var L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                PCall(L, 0, 1, errFunc);
                System.Byte __gen_ret = (System.Byte)XLua.LuaDLL.Lua.xlua_tointeger(L, errFunc + 1);
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(_thisL);
            }
        }
        
        /// <summary>
        /// The sbyte cast keeps the low 8 bits as a signed value. A Lua value of 200 comes back as
        /// -56, and 128 comes back as -128.
        /// </summary>
        public sbyte __Gen_Delegate_Imp1498()
        {
            var _thisL = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_thisL);
            try
            {
                var L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                PCall(L, 0, 1, errFunc);
                System.SByte __gen_ret = (System.SByte)XLua.LuaDLL.Lua.xlua_tointeger(L, errFunc + 1);
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(_thisL);
            }
        }
        
        /// <summary>
        /// Reads the result with lua_toint64 rather than xlua_tointeger, so the value is not cut
        /// down to the int range.
        /// </summary>
        public long __Gen_Delegate_Imp1499()
        {
            var _thisL = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_thisL);
            try
            {
                var L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                PCall(L, 0, 1, errFunc);
                long __gen_ret = XLua.LuaDLL.Lua.lua_toint64(L, errFunc + 1);
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(_thisL);
            }
        }
        
        /// <summary>
        /// lua_tonumber returns a double, so a fractional result such as 2.5 keeps its fraction.
        /// </summary>
        public double __Gen_Delegate_Imp1500()
        {
            var _thisL = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_thisL);
            try
            {
                var L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                PCall(L, 0, 1, errFunc);
                double __gen_ret = XLua.LuaDLL.Lua.lua_tonumber(L, errFunc + 1);
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(_thisL);
            }
        }
        
        /// <summary>
        /// The object result is read through GetObject with typeof(HKResponseManager); the function
        /// receives no arguments.
        /// </summary>
        public HKResponseManager __Gen_Delegate_Imp1501()
        {
            var _thisL = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_thisL);
            try
            {
                var L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                PCall(L, 0, 1, errFunc);
                HKResponseManager __gen_ret = (HKResponseManager)translator.GetObject(L, errFunc + 1, typeof(HKResponseManager));
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(_thisL);
            }
        }
        
        /// <summary>
        /// The ulong result is read with lua_touint64, the unsigned counterpart of the 64-bit read.
        /// </summary>
        public ulong __Gen_Delegate_Imp1502(object p0)
        {
            var _thisL = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_thisL);
            try
            {
                var L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                ulong __gen_ret = XLua.LuaDLL.Lua.lua_touint64(L, errFunc + 1);
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(_thisL);
            }
        }
        
        /// <summary>
        /// Same unsigned read, after pushing an object and an int.
        /// </summary>
        public ulong __Gen_Delegate_Imp1503(object p0,int p1)
        {
            var _thisL = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_thisL);
            try
            {
                var L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p1);
                PCall(L, 2, 1, errFunc);
                ulong __gen_ret = XLua.LuaDLL.Lua.lua_touint64(L, errFunc + 1);
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(_thisL);
            }
        }
        
        /// <summary>
        /// Each of the three ulong arguments goes through lua_pushuint64, so none is narrowed. The
        /// single result is read as a byte array by lua_tobytes.
        /// </summary>
        public byte[] __Gen_Delegate_Imp1504(object p0,ulong p1,ulong p2,ulong p3)
        {
            var _thisL = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_thisL);
            try
            {
                var L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                XLua.LuaDLL.Lua.lua_pushuint64(L, p1);
                XLua.LuaDLL.Lua.lua_pushuint64(L, p2);
                XLua.LuaDLL.Lua.lua_pushuint64(L, p3);
                PCall(L, 4, 1, errFunc);
                System.Byte[] __gen_ret = XLua.LuaDLL.Lua.lua_tobytes(L, errFunc + 1);
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(_thisL);
            }
        }
        
        /// <summary>
        /// Same leading arguments as the byte-array method, plus a trailing object p4. Five values
        /// are pushed and no result is requested.
        /// </summary>
        public void __Gen_Delegate_Imp1505(object p0,ulong p1,ulong p2,ulong p3,object p4)
        {
            var _thisL = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_thisL);
            try
            {
                var L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                XLua.LuaDLL.Lua.lua_pushuint64(L, p1);
                XLua.LuaDLL.Lua.lua_pushuint64(L, p2);
                XLua.LuaDLL.Lua.lua_pushuint64(L, p3);
                translator.PushAny(L, p4);
                PCall(L, 5, 0, errFunc);
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
            finally
            {
                System.Threading.Monitor.Exit(_thisL);
            }
        }
        
        /// <summary>
        /// Parameterless call returning an unsigned 64-bit value, read the same way as the two
        /// ulong methods above.
        /// </summary>
        public ulong __Gen_Delegate_Imp1506()
        {
            var _thisL = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_thisL);
            try
            {
                var L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                PCall(L, 0, 1, errFunc);
                ulong __gen_ret = XLua.LuaDLL.Lua.lua_touint64(L, errFunc + 1);
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(_thisL);
            }
        }
        
        /// <summary>
        /// One object argument and a socket result, converted by GetObject with the Socket type.
        /// </summary>
        public System.Net.Sockets.Socket __Gen_Delegate_Imp1507(object p0)
        {
            var _thisL = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_thisL);
            try
            {
                var L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                System.Net.Sockets.Socket __gen_ret = (System.Net.Sockets.Socket)translator.GetObject(L, errFunc + 1, typeof(System.Net.Sockets.Socket));
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(_thisL);
            }
        }
        
        /// <summary>
        /// One object goes in, and the result is converted to HKMessageBeanFactory through
        /// GetObject.
        /// </summary>
        public HKMessageBeanFactory __Gen_Delegate_Imp1508(object p0)
        {
            var _thisL = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_thisL);
            try
            {
                var L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                HKMessageBeanFactory __gen_ret = (HKMessageBeanFactory)translator.GetObject(L, errFunc + 1, typeof(HKMessageBeanFactory));
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(_thisL);
            }
        }
        
        /// <summary>
        /// Pushes two objects ahead of three ints. The int result is taken directly from
        /// xlua_tointeger, so no cast is needed.
        /// </summary>
        public int __Gen_Delegate_Imp1509(object p0,object p1,int p2,int p3,int p4)
        {
            var _thisL = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_thisL);
            try
            {
                var L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p2);
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p3);
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p4);
                PCall(L, 5, 1, errFunc);
                int __gen_ret = XLua.LuaDLL.Lua.xlua_tointeger(L, errFunc + 1);
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(_thisL);
            }
        }
        
        /// <summary>
        /// Here the int comes first and the object second. The pushes follow the parameter order,
        /// which has to be the order the Lua function expects.
        /// </summary>
        public VelbeLio.HKMessage __Gen_Delegate_Imp1510(int p0,object p1)
        {
            var _thisL = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_thisL);
            try
            {
                var L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p0);
                translator.PushAny(L, p1);
                PCall(L, 2, 1, errFunc);
                VelbeLio.HKMessage __gen_ret = (VelbeLio.HKMessage)translator.GetObject(L, errFunc + 1, typeof(VelbeLio.HKMessage));
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(_thisL);
            }
        }
        
        /// <summary>
        /// The enum result is read through translator.Get with an out parameter, instead of
        /// GetObject plus a cast. The translator writes the typed value straight into __gen_ret.
        /// </summary>
        public VelbeLio.MessageType __Gen_Delegate_Imp1511(object p0)
        {
            var _thisL = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_thisL);
            try
            {
                var L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                VelbeLio.MessageType __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(_thisL);
            }
        }
        
        /// <summary>
        /// The enum argument p1 uses the typed Push overload, the counterpart of the typed Get used
        /// for the enum result in the method above.
        /// </summary>
        public void __Gen_Delegate_Imp1512(object p0,VelbeLio.MessageType p1)
        {
            var _thisL = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_thisL);
            try
            {
                var L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                PCall(L, 2, 0, errFunc);
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
            finally
            {
                System.Threading.Monitor.Exit(_thisL);
            }
        }
        
        /// <summary>
        /// An integer goes in and an HKMessageBean comes out through GetObject.
        /// </summary>
        public VelbeLio.HKMessageBean __Gen_Delegate_Imp1513(int p0)
        {
            var _thisL = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_thisL);
            try
            {
                var L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p0);
                PCall(L, 1, 1, errFunc);
                VelbeLio.HKMessageBean __gen_ret = (VelbeLio.HKMessageBean)translator.GetObject(L, errFunc + 1, typeof(VelbeLio.HKMessageBean));
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(_thisL);
            }
        }
        
        /// <summary>
        /// With typeof(object) as the target, GetObject is asked for no particular C# type, and the
        /// cast to object cannot throw.
        /// </summary>
        public object __Gen_Delegate_Imp1514(object p0)
        {
            var _thisL = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_thisL);
            try
            {
                var L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                object __gen_ret = (object)translator.GetObject(L, errFunc + 1, typeof(object));
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(_thisL);
            }
        }
        
        /// <summary>
        /// Three arguments, two objects followed by an int, with a single object result.
        /// </summary>
        public VelbeLio.HKMessageBean __Gen_Delegate_Imp1515(object p0,object p1,int p2)
        {
            var _thisL = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_thisL);
            try
            {
                var L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p2);
                PCall(L, 3, 1, errFunc);
                VelbeLio.HKMessageBean __gen_ret = (VelbeLio.HKMessageBean)translator.GetObject(L, errFunc + 1, typeof(VelbeLio.HKMessageBean));
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(_thisL);
            }
        }
        
        /// <summary>
        /// The sbyte is widened to int on the push, so a negative value such as -5 reaches Lua as
        /// -5.
        /// </summary>
        public void __Gen_Delegate_Imp1516(object p0,sbyte p1)
        {
            var _thisL = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_thisL);
            try
            {
                var L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p1);
                PCall(L, 2, 0, errFunc);
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
            finally
            {
                System.Threading.Monitor.Exit(_thisL);
            }
        }
        
        /// <summary>
        /// The single result is read as a Stream through GetObject and the matching cast.
        /// </summary>
        public System.IO.Stream __Gen_Delegate_Imp1517(object p0)
        {
            var _thisL = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_thisL);
            try
            {
                var L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                System.IO.Stream __gen_ret = (System.IO.Stream)translator.GetObject(L, errFunc + 1, typeof(System.IO.Stream));
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(_thisL);
            }
        }
        
        /// <summary>
        /// One object argument; the result is converted with the HKObjectPool type.
        /// </summary>
        public VelbeLio.HKObjectPool __Gen_Delegate_Imp1518(object p0)
        {
            var _thisL = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_thisL);
            try
            {
                var L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                VelbeLio.HKObjectPool __gen_ret = (VelbeLio.HKObjectPool)translator.GetObject(L, errFunc + 1, typeof(VelbeLio.HKObjectPool));
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(_thisL);
            }
        }
        
        /// <summary>
        /// Takes the same arguments as the two-argument socket method, but the result is typed as
        /// HKMessageBean.
        /// </summary>
        public VelbeLio.HKMessageBean __Gen_Delegate_Imp1519(object p0,int p1)
        {
            var _thisL = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_thisL);
            try
            {
                var L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p1);
                PCall(L, 2, 1, errFunc);
                VelbeLio.HKMessageBean __gen_ret = (VelbeLio.HKMessageBean)translator.GetObject(L, errFunc + 1, typeof(VelbeLio.HKMessageBean));
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(_thisL);
            }
        }
        
    }
    
}
