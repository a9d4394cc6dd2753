/*
 * Adapts Lua functions to typed C# signatures. Each method calls the single Lua function held by
 * luaReference with its C# arguments, then turns the Lua results into the declared return type and
 * out parameters. Every method follows the same sequence under luaEnv.luaEnvLock. First,
 * pcall_prepare places the error handler and the function on the shared state rawL and returns the
 * handler's stack index. Then the arguments are pushed left to right, PCall runs the function with
 * a fixed result count, the results are read from the slots just above the handler, and lua_settop
 * cuts the stack back to its height before the call. Primitive values use the LuaAPI push and read
 * calls directly, while objects, enums and Unity value types go through luaEnv.translator. Out
 * parameters are never pushed; they come back as extra Lua return values.
 */
using System;
using XLua;
using System.Collections.Generic;
using LuaAPI = XLua.LuaDLL.Lua;


namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        /// <summary>
        /// Calls the Lua function with an integer and three objects and reads the first result as a
        /// bool. Lua truthiness applies, so nil and false give false, and any other value,
        /// including the number 0, gives true.
        /// </summary>
        public bool __Gen_Delegate_Imp2324(int p0, object p1, object p2, object p3)
        {
            // The lock belongs to the environment and is reentrant on one thread. A Lua callback
            // into C# that invokes another bridge on the same thread does not deadlock, while
            // other threads wait until this call has restored the stack.
            lock (luaEnv.luaEnvLock)
            {
            	IntPtr __luaState = luaEnv.rawL;
                // Worked example: with the stack top at 3, the handler lands at 4 and the function
                // at 5, so __gen_error is 4. The four arguments then fill slots 6 to 9. Arguments
                // must be pushed only after this call so that they sit above the function.
                int __gen_error = LuaAPI.pcall_prepare(__luaState, errorFuncRef, luaReference);
                // The translator is the environment's converter between C# objects and Lua values;
                // it is needed here because three of the arguments are typed object.
                ObjectTranslator __gen_translator = luaEnv.translator;
                LuaAPI.xlua_pushinteger(__luaState, p0);
                __gen_translator.PushAny(__luaState, p1);
                __gen_translator.PushAny(__luaState, p2);
                __gen_translator.PushAny(__luaState, p3);
                // Lua replaces the function and its four arguments with exactly one result at the
                // function's old slot, adding nil if the function returned nothing. That is why
                // the result is always read at __gen_error + 1, which is 5 in the example.
                PCall(__luaState, 4, 1, __gen_error);
                bool __gen_ret = LuaAPI.lua_toboolean(__luaState, __gen_error + 1);
                // Setting the top to __gen_error - 1 removes both the result and the handler,
                // which returns the stack to its height before the call (3 in the example). The
                // result must be read before this line, because afterwards its slot is gone.
                LuaAPI.lua_settop(__luaState, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// The char goes to Lua as its UTF-16 code unit number, so 'A' arrives as 65. No translator
        /// is fetched, because neither the argument nor the bool result needs object conversion.
        /// </summary>
        public bool __Gen_Delegate_Imp2325(char p0)
        {
            lock (luaEnv.luaEnvLock)
            {
            	IntPtr __luaState = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(__luaState, errorFuncRef, luaReference);
                LuaAPI.xlua_pushinteger(__luaState, p0);
                PCall(__luaState, 1, 1, __gen_error);
                bool __gen_ret = LuaAPI.lua_toboolean(__luaState, __gen_error + 1);
                LuaAPI.lua_settop(__luaState, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// The object goes through PushAny and the byte is pushed as a plain integer from 0 to 255.
        /// The single result is read as a bool by Lua truthiness.
        /// </summary>
        public bool __Gen_Delegate_Imp2326(object p0, byte p1)
        {
            lock (luaEnv.luaEnvLock)
            {
            	IntPtr __luaState = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(__luaState, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator = luaEnv.translator;
                __gen_translator.PushAny(__luaState, p0);
                LuaAPI.xlua_pushinteger(__luaState, p1);
                PCall(__luaState, 2, 1, __gen_error);
                bool __gen_ret = LuaAPI.lua_toboolean(__luaState, __gen_error + 1);
                LuaAPI.lua_settop(__luaState, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns nothing: PCall asks for zero results, so after the call only the handler remains
        /// above the old top, and settop removes it. The uint uses the unsigned push, not the int
        /// one.
        /// </summary>
        public void __Gen_Delegate_Imp2327(object p0, uint p1)
        {
            lock (luaEnv.luaEnvLock)
            {
            	IntPtr __luaState = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(__luaState, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator = luaEnv.translator;
                __gen_translator.PushAny(__luaState, p0);
                LuaAPI.xlua_pushuint(__luaState, p1);
                PCall(__luaState, 2, 0, __gen_error);
                LuaAPI.lua_settop(__luaState, __gen_error - 1);
            }
        }
        
        /// <summary>
        /// The first result is read as an integer and cast to byte, which in an unchecked context
        /// keeps only the low eight bits. A Lua result of 300 returns 44, and -1 returns 255.
        /// </summary>
        public byte __Gen_Delegate_Imp2328(object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
            	IntPtr __luaState = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(__luaState, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator = luaEnv.translator;
                __gen_translator.PushAny(__luaState, p0);
                LuaAPI.xlua_pushinteger(__luaState, p1);
                PCall(__luaState, 2, 1, __gen_error);
                byte __gen_ret = (byte)LuaAPI.xlua_tointeger(__luaState, __gen_error + 1);
                LuaAPI.lua_settop(__luaState, __gen_error - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Each numeric argument uses the push call that matches its C# type: an int push for p1
        /// and unsigned pushes for p2 and p3. The result comes back through the unsigned reader.
        /// </summary>
        public uint __Gen_Delegate_Imp2329(object p0, int p1, uint p2, uint p3)
        {
            lock (luaEnv.luaEnvLock)
            {
            	IntPtr __luaState = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(__luaState, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator = luaEnv.translator;
                __gen_translator.PushAny(__luaState, p0);
                LuaAPI.xlua_pushinteger(__luaState, p1);
                LuaAPI.xlua_pushuint(__luaState, p2);
                LuaAPI.xlua_pushuint(__luaState, p3);
                PCall(__luaState, 4, 1, __gen_error);
                uint __gen_ret = LuaAPI.xlua_touint(__luaState, __gen_error + 1);
                LuaAPI.lua_settop(__luaState, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// A single object goes in, and one result is requested and read as uint from the slot
        /// above the handler.
        /// </summary>
        public uint __Gen_Delegate_Imp2330(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
            	IntPtr __luaState = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(__luaState, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator = luaEnv.translator;
                __gen_translator.PushAny(__luaState, p0);
                PCall(__luaState, 1, 1, __gen_error);
                uint __gen_ret = LuaAPI.xlua_touint(__luaState, __gen_error + 1);
                LuaAPI.lua_settop(__luaState, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Sends five arguments and requests no results. The four uint values are pushed in
        /// declaration order, so the Lua function receives them as its second to fifth parameters.
        /// </summary>
        public void __Gen_Delegate_Imp2331(object p0, uint p1, uint p2, uint p3, uint p4)
        {
            lock (luaEnv.luaEnvLock)
            {
            	IntPtr __luaState = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(__luaState, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator = luaEnv.translator;
                __gen_translator.PushAny(__luaState, p0);
                LuaAPI.xlua_pushuint(__luaState, p1);
                LuaAPI.xlua_pushuint(__luaState, p2);
                LuaAPI.xlua_pushuint(__luaState, p3);
                LuaAPI.xlua_pushuint(__luaState, p4);
                PCall(__luaState, 5, 0, __gen_error);
                LuaAPI.lua_settop(__luaState, __gen_error - 1);
            }
        }
        /// <summary>
        /// Both objects go through PushAny, which chooses a Lua form for each value. The one result
        /// is read as uint.
        /// </summary>
        public uint __Gen_Delegate_Imp2332(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
            	IntPtr __luaState = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(__luaState, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator = luaEnv.translator;
                __gen_translator.PushAny(__luaState, p0);
                __gen_translator.PushAny(__luaState, p1);
                PCall(__luaState, 2, 1, __gen_error);
                uint __gen_ret = LuaAPI.xlua_touint(__luaState, __gen_error + 1);
                LuaAPI.lua_settop(__luaState, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Pushes two objects and then two uints, four arguments in all. Because zero results are
        /// requested, only the handler is left for settop to drop.
        /// </summary>
        public void __Gen_Delegate_Imp2333(object p0, object p1, uint p2, uint p3)
        {
            lock (luaEnv.luaEnvLock)
            {
            	IntPtr __luaState = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(__luaState, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator = luaEnv.translator;
                __gen_translator.PushAny(__luaState, p0);
                __gen_translator.PushAny(__luaState, p1);
                LuaAPI.xlua_pushuint(__luaState, p2);
                LuaAPI.xlua_pushuint(__luaState, p3);
                PCall(__luaState, 4, 0, __gen_error);
                LuaAPI.lua_settop(__luaState, __gen_error - 1);
            }
        }
        /// <summary>
        /// Has the same arguments as Imp2340 but requests zero results, so nothing is read back
        /// before the stack is trimmed.
        /// </summary>
        public void __Gen_Delegate_Imp2334(object p0, uint p1, uint p2, uint p3)
        {
            lock (luaEnv.luaEnvLock)
            {
            	IntPtr __luaState = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(__luaState, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator = luaEnv.translator;
                __gen_translator.PushAny(__luaState, p0);
                LuaAPI.xlua_pushuint(__luaState, p1);
                LuaAPI.xlua_pushuint(__luaState, p2);
                LuaAPI.xlua_pushuint(__luaState, p3);
                PCall(__luaState, 4, 0, __gen_error);
                LuaAPI.lua_settop(__luaState, __gen_error - 1);
            }
        }
        /// <summary>
        /// Sends an object and two unsigned values as three arguments, with no results.
        /// </summary>
        public void __Gen_Delegate_Imp2335(object p0, uint p1, uint p2)
        {
            lock (luaEnv.luaEnvLock)
            {
            	IntPtr __luaState = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(__luaState, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator = luaEnv.translator;
                __gen_translator.PushAny(__luaState, p0);
                LuaAPI.xlua_pushuint(__luaState, p1);
                LuaAPI.xlua_pushuint(__luaState, p2);
                PCall(__luaState, 3, 0, __gen_error);
                LuaAPI.lua_settop(__luaState, __gen_error - 1);
            }
        }
        
        /// <summary>
        /// Applies the same byte narrowing as Imp2328, so 300 becomes 44, but its second argument
        /// is a uint pushed with the unsigned call.
        /// </summary>
        public byte __Gen_Delegate_Imp2336(object p0, uint p1)
        {
            lock (luaEnv.luaEnvLock)
            {
            	IntPtr __luaState = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(__luaState, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator = luaEnv.translator;
                __gen_translator.PushAny(__luaState, p0);
                LuaAPI.xlua_pushuint(__luaState, p1);
                PCall(__luaState, 2, 1, __gen_error);
                byte __gen_ret = (byte)LuaAPI.xlua_tointeger(__luaState, __gen_error + 1);
                LuaAPI.lua_settop(__luaState, __gen_error - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// The two long values use the 64-bit push so that they are not narrowed to int on the way
        /// into Lua. Objects before and after them go through PushAny; six arguments, no results.
        /// </summary>
        public void __Gen_Delegate_Imp2337(object p0, object p1, object p2, long p3, long p4, object p5)
        {
            lock (luaEnv.luaEnvLock)
            {
            	IntPtr __luaState = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(__luaState, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator = luaEnv.translator;
                __gen_translator.PushAny(__luaState, p0);
                __gen_translator.PushAny(__luaState, p1);
                __gen_translator.PushAny(__luaState, p2);
                LuaAPI.lua_pushint64(__luaState, p3);
                LuaAPI.lua_pushint64(__luaState, p4);
                __gen_translator.PushAny(__luaState, p5);
                PCall(__luaState, 6, 0, __gen_error);
                LuaAPI.lua_settop(__luaState, __gen_error - 1);
            }
        }
        
        /// <summary>
        /// Takes a uint and returns a uint, so no translator is needed. The value is pushed and
        /// read with the unsigned calls.
        /// </summary>
        public uint __Gen_Delegate_Imp2338(uint p0)
        {
            lock (luaEnv.luaEnvLock)
            {
            	IntPtr __luaState = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(__luaState, errorFuncRef, luaReference);
                LuaAPI.xlua_pushuint(__luaState, p0);
                PCall(__luaState, 1, 1, __gen_error);
                uint __gen_ret = LuaAPI.xlua_touint(__luaState, __gen_error + 1);
                LuaAPI.lua_settop(__luaState, __gen_error - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Both out parameters are filled from the Lua function's first and second return values
        /// and are not pushed. The function therefore gets one argument while PCall requests two
        /// results, and a missing second result arrives as nil.
        /// </summary>
        public void __Gen_Delegate_Imp2339(object p0, out uint p1, out uint p2)
        {
            lock (luaEnv.luaEnvLock)
            {
            	IntPtr __luaState = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(__luaState, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator = luaEnv.translator;
                __gen_translator.PushAny(__luaState, p0);
                PCall(__luaState, 1, 2, __gen_error);
                // Each out value must be read before the settop below, which discards both result
                // slots.
                p1 = LuaAPI.xlua_touint(__luaState, __gen_error + 1);
                p2 = LuaAPI.xlua_touint(__luaState, __gen_error + 2);
                LuaAPI.lua_settop(__luaState, __gen_error - 1);
            }
        }
        
        /// <summary>
        /// Sends the object and three uints and returns the first Lua result as uint.
        /// </summary>
        public uint __Gen_Delegate_Imp2340(object p0, uint p1, uint p2, uint p3)
        {
            lock (luaEnv.luaEnvLock)
            {
            	IntPtr __luaState = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(__luaState, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator = luaEnv.translator;
                __gen_translator.PushAny(__luaState, p0);
                LuaAPI.xlua_pushuint(__luaState, p1);
                LuaAPI.xlua_pushuint(__luaState, p2);
                LuaAPI.xlua_pushuint(__luaState, p3);
                PCall(__luaState, 4, 1, __gen_error);
                uint __gen_ret = LuaAPI.xlua_touint(__luaState, __gen_error + 1);
                LuaAPI.lua_settop(__luaState, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Only p0 and p2 are pushed, because p1 is an out parameter, so Lua sees two arguments.
        /// Lua's first return value becomes the method's return value from __gen_error + 1, and its
        /// second fills p1 from __gen_error + 2.
        /// </summary>
        public uint __Gen_Delegate_Imp2341(object p0, out uint p1, uint p2)
        {
            lock (luaEnv.luaEnvLock)
            {
            	IntPtr __luaState = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(__luaState, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator = luaEnv.translator;
                __gen_translator.PushAny(__luaState, p0);
                LuaAPI.xlua_pushuint(__luaState, p2);
                PCall(__luaState, 2, 2, __gen_error);
                // The out value is taken from the second result slot even though it is assigned
                // before the return value; the read order does not matter while both slots are
                // still on the stack.
                p1 = LuaAPI.xlua_touint(__luaState, __gen_error + 2);
                uint __gen_ret = LuaAPI.xlua_touint(__luaState, __gen_error + 1);
                LuaAPI.lua_settop(__luaState, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Mirrors Imp2341 with the out parameter last. p0 and p1 are pushed, the first Lua result
        /// is returned, and the second fills p2.
        /// </summary>
        public uint __Gen_Delegate_Imp2342(object p0, uint p1, out uint p2)
        {
            lock (luaEnv.luaEnvLock)
            {
            	IntPtr __luaState = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(__luaState, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator = luaEnv.translator;
                __gen_translator.PushAny(__luaState, p0);
                LuaAPI.xlua_pushuint(__luaState, p1);
                PCall(__luaState, 2, 2, __gen_error);
                p2 = LuaAPI.xlua_touint(__luaState, __gen_error + 2);
                uint __gen_ret = LuaAPI.xlua_touint(__luaState, __gen_error + 1);
                LuaAPI.lua_settop(__luaState, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Sends an object and two uints as three arguments and reads one bool result by Lua
        /// truthiness.
        /// </summary>
        public bool __Gen_Delegate_Imp2343(object p0, uint p1, uint p2)
        {
            lock (luaEnv.luaEnvLock)
            {
            	IntPtr __luaState = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(__luaState, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator = luaEnv.translator;
                __gen_translator.PushAny(__luaState, p0);
                LuaAPI.xlua_pushuint(__luaState, p1);
                LuaAPI.xlua_pushuint(__luaState, p2);
                PCall(__luaState, 3, 1, __gen_error);
                bool __gen_ret = LuaAPI.lua_toboolean(__luaState, __gen_error + 1);
                LuaAPI.lua_settop(__luaState, __gen_error - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Maps three Lua results to the out parameters in order. The first two are read as 64-bit
        /// integers and the third by truthiness, so a missing or nil third result gives false.
        /// </summary>
        public void __Gen_Delegate_Imp2344(object p0, out long p1, out long p2, out bool p3)
        {
            lock (luaEnv.luaEnvLock)
            {
            	IntPtr __luaState = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(__luaState, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator = luaEnv.translator;
                __gen_translator.PushAny(__luaState, p0);
                PCall(__luaState, 1, 3, __gen_error);
                p1 = LuaAPI.lua_toint64(__luaState, __gen_error + 1);
                p2 = LuaAPI.lua_toint64(__luaState, __gen_error + 2);
                p3 = LuaAPI.lua_toboolean(__luaState, __gen_error + 3);
                LuaAPI.lua_settop(__luaState, __gen_error - 1);
            }
        }
        /// <summary>
        /// Works like Imp2337 without the final object: three objects, then two longs through the
        /// 64-bit push, with five arguments and no results.
        /// </summary>
        public void __Gen_Delegate_Imp2345(object p0, object p1, object p2, long p3, long p4)
        {
            lock (luaEnv.luaEnvLock)
            {
            	IntPtr __luaState = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(__luaState, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator = luaEnv.translator;
                __gen_translator.PushAny(__luaState, p0);
                __gen_translator.PushAny(__luaState, p1);
                __gen_translator.PushAny(__luaState, p2);
                LuaAPI.lua_pushint64(__luaState, p3);
                LuaAPI.lua_pushint64(__luaState, p4);
                PCall(__luaState, 5, 0, __gen_error);
                LuaAPI.lua_settop(__luaState, __gen_error - 1);
            }
        }
        
        /// <summary>
        /// The enum goes through the translator's typed Push rather than PushAny. Both the offset
        /// argument and the result use 64-bit calls, so the full long range is kept in each
        /// direction.
        /// </summary>
        public long __Gen_Delegate_Imp2346(object p0, long p1, System.IO.SeekOrigin p2)
        {
            lock (luaEnv.luaEnvLock)
            {
            	IntPtr __luaState = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(__luaState, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator = luaEnv.translator;
                __gen_translator.PushAny(__luaState, p0);
                LuaAPI.lua_pushint64(__luaState, p1);
                __gen_translator.Push(__luaState, p2);
                PCall(__luaState, 3, 1, __gen_error);
                long __gen_ret = LuaAPI.lua_toint64(__luaState, __gen_error + 1);
                LuaAPI.lua_settop(__luaState, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// The result is converted by GetObject with the list type as its target and then cast. A
        /// converted value of any other reference type would make the cast throw
        /// InvalidCastException.
        /// </summary>
        public System.Collections.Generic.List<BaseListItem> __Gen_Delegate_Imp2347(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
            	IntPtr __luaState = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(__luaState, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator = luaEnv.translator;
                __gen_translator.PushAny(__luaState, p0);
                PCall(__luaState, 1, 1, __gen_error);
                // The converted list is a C# reference, so it stays valid after the Lua slot is
                // dropped by the settop that follows.
                System.Collections.Generic.List<BaseListItem> __gen_ret = (System.Collections.Generic.List<BaseListItem>)__gen_translator.GetObject(__luaState, __gen_error + 1, typeof(System.Collections.Generic.List<BaseListItem>));
                LuaAPI.lua_settop(__luaState, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Sends an object and an int, then converts the single result to BaseListItem through
        /// GetObject and a cast.
        /// </summary>
        public BaseListItem __Gen_Delegate_Imp2348(object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
            	IntPtr __luaState = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(__luaState, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator = luaEnv.translator;
                __gen_translator.PushAny(__luaState, p0);
                LuaAPI.xlua_pushinteger(__luaState, p1);
                PCall(__luaState, 2, 1, __gen_error);
                BaseListItem __gen_ret = (BaseListItem)__gen_translator.GetObject(__luaState, __gen_error + 1, typeof(BaseListItem));
                LuaAPI.lua_settop(__luaState, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Sends two objects through PushAny and converts the result to BaseListItem in the same
        /// way.
        /// </summary>
        public BaseListItem __Gen_Delegate_Imp2349(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
            	IntPtr __luaState = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(__luaState, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator = luaEnv.translator;
                __gen_translator.PushAny(__luaState, p0);
                __gen_translator.PushAny(__luaState, p1);
                PCall(__luaState, 2, 1, __gen_error);
                BaseListItem __gen_ret = (BaseListItem)__gen_translator.GetObject(__luaState, __gen_error + 1, typeof(BaseListItem));
                LuaAPI.lua_settop(__luaState, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Uses the same conversion as Imp2347, but the target is a list of object.
        /// </summary>
        public System.Collections.Generic.List<object> __Gen_Delegate_Imp2350(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
            	IntPtr __luaState = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(__luaState, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator = luaEnv.translator;
                __gen_translator.PushAny(__luaState, p0);
                PCall(__luaState, 1, 1, __gen_error);
                System.Collections.Generic.List<object> __gen_ret = (System.Collections.Generic.List<object>)__gen_translator.GetObject(__luaState, __gen_error + 1, typeof(System.Collections.Generic.List<object>));
                LuaAPI.lua_settop(__luaState, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes no arguments, so PCall is told zero arguments and the function sits alone above
        /// the handler. The translator is fetched only to convert the single result to the detector
        /// type, and the same cast rule applies.
        /// </summary>
        public CodeStage.AntiCheat.Detectors.InjectionDetector __Gen_Delegate_Imp2351()
        {
            lock (luaEnv.luaEnvLock)
            {
            	IntPtr __luaState = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(__luaState, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator = luaEnv.translator;
                PCall(__luaState, 0, 1, __gen_error);
                CodeStage.AntiCheat.Detectors.InjectionDetector __gen_ret = (CodeStage.AntiCheat.Detectors.InjectionDetector)__gen_translator.GetObject(__luaState, __gen_error + 1, typeof(CodeStage.AntiCheat.Detectors.InjectionDetector));
                LuaAPI.lua_settop(__luaState, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Uses the same zero-argument pattern as Imp2351, with a different detector type as the
        /// conversion target.
        /// </summary>
        public CodeStage.AntiCheat.Detectors.ObscuredCheatingDetector __Gen_Delegate_Imp2352()
        {
            lock (luaEnv.luaEnvLock)
            {
            	IntPtr __luaState = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(__luaState, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator = luaEnv.translator;
                PCall(__luaState, 0, 1, __gen_error);
                CodeStage.AntiCheat.Detectors.ObscuredCheatingDetector __gen_ret = (CodeStage.AntiCheat.Detectors.ObscuredCheatingDetector)__gen_translator.GetObject(__luaState, __gen_error + 1, typeof(CodeStage.AntiCheat.Detectors.ObscuredCheatingDetector));
                LuaAPI.lua_settop(__luaState, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// The float is widened to a Lua number by lua_pushnumber, and the byte is pushed as an
        /// integer. Three arguments, no results.
        /// </summary>
        public void __Gen_Delegate_Imp2353(object p0, float p1, byte p2)
        {
            lock (luaEnv.luaEnvLock)
            {
            	IntPtr __luaState = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(__luaState, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator = luaEnv.translator;
                __gen_translator.PushAny(__luaState, p0);
                LuaAPI.lua_pushnumber(__luaState, p1);
                LuaAPI.xlua_pushinteger(__luaState, p2);
                PCall(__luaState, 3, 0, __gen_error);
                LuaAPI.lua_settop(__luaState, __gen_error - 1);
            }
        }
        /// <summary>
        /// Adds a trailing int to the arguments of Imp2353, making four arguments and no results.
        /// </summary>
        public void __Gen_Delegate_Imp2354(object p0, float p1, byte p2, int p3)
        {
            lock (luaEnv.luaEnvLock)
            {
            	IntPtr __luaState = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(__luaState, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator = luaEnv.translator;
                __gen_translator.PushAny(__luaState, p0);
                LuaAPI.lua_pushnumber(__luaState, p1);
                LuaAPI.xlua_pushinteger(__luaState, p2);
                LuaAPI.xlua_pushinteger(__luaState, p3);
                PCall(__luaState, 4, 0, __gen_error);
                LuaAPI.lua_settop(__luaState, __gen_error - 1);
            }
        }
        
        /// <summary>
        /// Uses the same zero-argument pattern as Imp2351, converting the result to the speed
        /// detector type.
        /// </summary>
        public CodeStage.AntiCheat.Detectors.SpeedHackDetector __Gen_Delegate_Imp2355()
        {
            lock (luaEnv.luaEnvLock)
            {
            	IntPtr __luaState = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(__luaState, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator = luaEnv.translator;
                PCall(__luaState, 0, 1, __gen_error);
                CodeStage.AntiCheat.Detectors.SpeedHackDetector __gen_ret = (CodeStage.AntiCheat.Detectors.SpeedHackDetector)__gen_translator.GetObject(__luaState, __gen_error + 1, typeof(CodeStage.AntiCheat.Detectors.SpeedHackDetector));
                LuaAPI.lua_settop(__luaState, __gen_error - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Pushes two objects, then a float, a byte and an int, all in declaration order, for five
        /// arguments and no results.
        /// </summary>
        public void __Gen_Delegate_Imp2356(object p0, object p1, float p2, byte p3, int p4)
        {
            lock (luaEnv.luaEnvLock)
            {
            	IntPtr __luaState = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(__luaState, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator = luaEnv.translator;
                __gen_translator.PushAny(__luaState, p0);
                __gen_translator.PushAny(__luaState, p1);
                LuaAPI.lua_pushnumber(__luaState, p2);
                LuaAPI.xlua_pushinteger(__luaState, p3);
                LuaAPI.xlua_pushinteger(__luaState, p4);
                PCall(__luaState, 5, 0, __gen_error);
                LuaAPI.lua_settop(__luaState, __gen_error - 1);
            }
        }
        
        /// <summary>
        /// The Vector3 goes through the translator's dedicated Vector3 push rather than PushAny,
        /// and the byte follows as an integer.
        /// </summary>
        public void __Gen_Delegate_Imp2357(object p0, UnityEngine.Vector3 p1, byte p2)
        {
            lock (luaEnv.luaEnvLock)
            {
            	IntPtr __luaState = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(__luaState, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator = luaEnv.translator;
                __gen_translator.PushAny(__luaState, p0);
                __gen_translator.PushUnityEngineVector3(__luaState, p1);
                LuaAPI.xlua_pushinteger(__luaState, p2);
                PCall(__luaState, 3, 0, __gen_error);
                LuaAPI.lua_settop(__luaState, __gen_error - 1);
            }
        }
        
        /// <summary>
        /// Uses the same zero-argument pattern as Imp2351, converting the result to the wall
        /// detector type.
        /// </summary>
        public CodeStage.AntiCheat.Detectors.WallHackDetector __Gen_Delegate_Imp2358()
        {
            lock (luaEnv.luaEnvLock)
            {
            	IntPtr __luaState = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(__luaState, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator = luaEnv.translator;
                PCall(__luaState, 0, 1, __gen_error);
                CodeStage.AntiCheat.Detectors.WallHackDetector __gen_ret = (CodeStage.AntiCheat.Detectors.WallHackDetector)__gen_translator.GetObject(__luaState, __gen_error + 1, typeof(CodeStage.AntiCheat.Detectors.WallHackDetector));
                LuaAPI.lua_settop(__luaState, __gen_error - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Sends two objects, then the Vector3 through its dedicated push, and finally the byte, as
        /// four arguments with no results.
        /// </summary>
        public void __Gen_Delegate_Imp2359(object p0, object p1, UnityEngine.Vector3 p2, byte p3)
        {
            lock (luaEnv.luaEnvLock)
            {
            	IntPtr __luaState = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(__luaState, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator = luaEnv.translator;
                __gen_translator.PushAny(__luaState, p0);
                __gen_translator.PushAny(__luaState, p1);
                __gen_translator.PushUnityEngineVector3(__luaState, p2);
                LuaAPI.xlua_pushinteger(__luaState, p3);
                PCall(__luaState, 4, 0, __gen_error);
                LuaAPI.lua_settop(__luaState, __gen_error - 1);
            }
        }
        
        /// <summary>
        /// The Color32 result is filled through the translator's Get with an out variable rather
        /// than GetObject, so no cast is involved. The local is declared without a value because
        /// Get assigns it.
        /// </summary>
        public UnityEngine.Color32 __Gen_Delegate_Imp2360()
        {
            lock (luaEnv.luaEnvLock)
            {
            	IntPtr __luaState = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(__luaState, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator = luaEnv.translator;
                PCall(__luaState, 0, 1, __gen_error);
                UnityEngine.Color32 __gen_ret;
                __gen_translator.Get(__luaState, __gen_error + 1, out __gen_ret);
                LuaAPI.lua_settop(__luaState, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Both Color32 arguments go through the translator's Push, and the int goes through the
        /// plain integer push. The result is read as a bool by Lua truthiness.
        /// </summary>
        public bool __Gen_Delegate_Imp2361(UnityEngine.Color32 p0, UnityEngine.Color32 p1, int p2)
        {
            lock (luaEnv.luaEnvLock)
            {
            	IntPtr __luaState = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(__luaState, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator = luaEnv.translator;
                __gen_translator.Push(__luaState, p0);
                __gen_translator.Push(__luaState, p1);
                LuaAPI.xlua_pushinteger(__luaState, p2);
                PCall(__luaState, 3, 1, __gen_error);
                bool __gen_ret = LuaAPI.lua_toboolean(__luaState, __gen_error + 1);
                LuaAPI.lua_settop(__luaState, __gen_error - 1);
                return __gen_ret;
            }
        }
    }
}
