/*
 * Lets C# code call a Lua function through methods with fixed C# signatures, using typed arguments
 * and typed results. Each method takes the Lua environment's lock and prepares the shared Lua
 * stack with pcall_prepare. It then pushes its parameters in declaration order and runs a
 * protected call that asks for a set number of results. It converts those results back to C#
 * values and resets the stack top before returning. Results are read at positions relative to the
 * index pcall_prepare returns, so they must be read after PCall and before lua_settop discards
 * them. Out and ref parameters come back as extra Lua return values after the main result.
 */
using RealStatePtr = System.IntPtr;

namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        /// <summary>
        /// Calls the Lua function with an object and a moduleType value and expects two Lua
        /// results. The first becomes the int return value and the second fills the bool out
        /// parameter, so a Lua function meant for this signature returns two values.
        /// </summary>
        public int __Gen_Delegate_Imp2287(object p0, HKModuleDefine.moduleType p1, out bool p2)
        {
            // The lock guards luaEnv.rawL, which every method in this class shares; two threads
            // pushing onto the same Lua stack at once would mix up arguments and results. Enter
            // sits before the try, so Exit in finally runs only once the lock is held.
            System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
            try
            {
                // rawL is the environment's single main Lua state, not a per-call state, so
                // positions on its stack depend on what is already there; that is why every index
                // below is taken relative to __gen_error rather than being fixed.
                RealStatePtr L_Delegate = luaEnv.rawL;
                // pcall_prepare takes the error function reference and the Lua function reference
                // and returns the base index for results. For example, if it returns 5, the
                // handler sits at 5, the function at 6 and the arguments from 7 up. After the call
                // the results replace the function and arguments, so they start at 6, which is
                // __gen_error + 1.
                int __gen_error = LuaDLL.Lua.pcall_prepare(L_Delegate, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator_Delegate = luaEnv.translator;
                // p0 is typed only as object, so PushAny chooses its Lua form from its runtime
                // type. p1 has a specific declared type, so it goes through the translator's Push
                // for that type instead.
                __gen_translator_Delegate.PushAny(L_Delegate, p0);
                __gen_translator_Delegate.Push(L_Delegate, p1);
                // The first count is the number of arguments just pushed (2) and the second is the
                // number of results wanted (2). Both must match the pushes above and the reads
                // below, or the reads would land on the wrong slots.
                PCall(L_Delegate, 2,2,__gen_error);
                // The second result, at __gen_error + 2, becomes the out value. lua_toboolean
                // follows Lua truthiness: nil or false gives false, and any other value, including
                // 0, gives true. Reading it before the first result does no harm, because neither
                // read pops the stack.
                p2 = LuaDLL.Lua.lua_toboolean(L_Delegate, __gen_error +2);
                var __gen_ret = LuaDLL.Lua.xlua_tointeger(L_Delegate, __gen_error +1);
                // Setting the top to __gen_error - 1 removes everything pcall_prepare and the call
                // left behind, restoring the stack height from before this method ran; with the
                // example base of 5 the top returns to 4. This must come after the reads, since
                // values above the new top are no longer valid.
                LuaDLL.Lua.lua_settop(L_Delegate, __gen_error-1);
                return __gen_ret;
            }
            finally
            {
                // Runs both on a normal return and when PCall or a conversion throws, so a failing
                // Lua call does not leave luaEnvLock held.
                System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
            }
        }
        
        /// <summary>
        /// Same call shape as Imp2287, with the same two arguments and two results, except that the
        /// second Lua result is read as an integer into the int out parameter.
        /// </summary>
        public int __Gen_Delegate_Imp2288(object p0, HKModuleDefine.moduleType p1, out int p2)
        {
            System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
            try
            {
                RealStatePtr L_Delegate = luaEnv.rawL;
                int __gen_error = LuaDLL.Lua.pcall_prepare(L_Delegate, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator_Delegate = luaEnv.translator;
                __gen_translator_Delegate.PushAny(L_Delegate, p0);
                __gen_translator_Delegate.Push(L_Delegate, p1);
                PCall(L_Delegate, 2,2,__gen_error);
                // The out value comes from the second result slot and the return value from the
                // first; swapping the offsets would silently swap the two integers.
                p2 = LuaDLL.Lua.xlua_tointeger(L_Delegate, __gen_error +2);
                var __gen_ret = LuaDLL.Lua.xlua_tointeger(L_Delegate, __gen_error +1);
                LuaDLL.Lua.lua_settop(L_Delegate, __gen_error-1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
            }
        }
        
        /// <summary>
        /// Passes six arguments, a mix of objects and integers, and asks for no results. Whatever
        /// the Lua function returns is discarded; only its side effects matter.
        /// </summary>
        public void __Gen_Delegate_Imp2289(object p0, int p1, object p2, int p3, int p4, object p5)
        {
            System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
            try
            {
                RealStatePtr L_Delegate = luaEnv.rawL;
                int __gen_error = LuaDLL.Lua.pcall_prepare(L_Delegate, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator_Delegate = luaEnv.translator;
                __gen_translator_Delegate.PushAny(L_Delegate, p0);
                // Ints are pushed with xlua_pushinteger rather than through the translator. The
                // push order here is the order in which the Lua function receives its parameters.
                LuaDLL.Lua.xlua_pushinteger(L_Delegate, p1);
                __gen_translator_Delegate.PushAny(L_Delegate, p2);
                LuaDLL.Lua.xlua_pushinteger(L_Delegate, p3);
                LuaDLL.Lua.xlua_pushinteger(L_Delegate, p4);
                __gen_translator_Delegate.PushAny(L_Delegate, p5);
                // No results are requested, so nothing is read back; the argument count 6 matches
                // the six pushes above.
                PCall(L_Delegate, 6, 0,__gen_error);
                // The reset is still needed with no results, because what pcall_prepare placed
                // below the function stays on the stack and would build up with each call.
                LuaDLL.Lua.lua_settop(L_Delegate, __gen_error-1);
            }
            finally
            {
                System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
            }
        }
        
        /// <summary>
        /// Calls the Lua function with an object and three integers and converts its single result
        /// to a UnityEngine.GameObject.
        /// </summary>
        public UnityEngine.GameObject __Gen_Delegate_Imp2290(object p0, int p1, int p2, int p3)
        {
            System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
            try
            {
                RealStatePtr L_Delegate = luaEnv.rawL;
                int __gen_error = LuaDLL.Lua.pcall_prepare(L_Delegate, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator_Delegate = luaEnv.translator;
                __gen_translator_Delegate.PushAny(L_Delegate, p0);
                LuaDLL.Lua.xlua_pushinteger(L_Delegate, p1);
                LuaDLL.Lua.xlua_pushinteger(L_Delegate, p2);
                LuaDLL.Lua.xlua_pushinteger(L_Delegate, p3);
                PCall(L_Delegate, 4, 1,__gen_error);
                // GetObject converts the Lua value in the first result slot to the requested type,
                // and the cast gives the typed return. The conversion happens before lua_settop,
                // while the value is still on the stack.
                UnityEngine.GameObject __gen_ret = (UnityEngine.GameObject)__gen_translator_Delegate.GetObject(L_Delegate, __gen_error +1, typeof(UnityEngine.GameObject));
                LuaDLL.Lua.lua_settop(L_Delegate, __gen_error-1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
            }
        }
        
        /// <summary>
        /// Passes an object, two integers and three booleans to the Lua function and discards any
        /// results.
        /// </summary>
        public void __Gen_Delegate_Imp2291(object p0, int p1, int p2, bool p3, bool p4, bool p5)
        {
            System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
            try
            {
                RealStatePtr L_Delegate = luaEnv.rawL;
                int __gen_error = LuaDLL.Lua.pcall_prepare(L_Delegate, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator_Delegate = luaEnv.translator;
                __gen_translator_Delegate.PushAny(L_Delegate, p0);
                LuaDLL.Lua.xlua_pushinteger(L_Delegate, p1);
                LuaDLL.Lua.xlua_pushinteger(L_Delegate, p2);
                // lua_pushboolean pushes real Lua booleans, so false stays falsy on the Lua side;
                // a number 0 would count as true in Lua.
                LuaDLL.Lua.lua_pushboolean(L_Delegate, p3);
                LuaDLL.Lua.lua_pushboolean(L_Delegate, p4);
                LuaDLL.Lua.lua_pushboolean(L_Delegate, p5);
                PCall(L_Delegate, 6, 0,__gen_error);
                LuaDLL.Lua.lua_settop(L_Delegate, __gen_error-1);
            }
            finally
            {
                System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
            }
        }
        
        /// <summary>
        /// Passes two objects and an HKUIItemType value and expects no results.
        /// </summary>
        public void __Gen_Delegate_Imp2292(object p0, object p1, CommonTools.HKUIItemType p2)
        {
            System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
            try
            {
                RealStatePtr L_Delegate = luaEnv.rawL;
                int __gen_error = LuaDLL.Lua.pcall_prepare(L_Delegate, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator_Delegate = luaEnv.translator;
                __gen_translator_Delegate.PushAny(L_Delegate, p0);
                __gen_translator_Delegate.PushAny(L_Delegate, p1);
                // Parameters with a specific declared type use Push, while parameters typed as
                // object use PushAny; the same split holds for every method in this class.
                __gen_translator_Delegate.Push(L_Delegate, p2);
                PCall(L_Delegate, 3, 0,__gen_error);
                LuaDLL.Lua.lua_settop(L_Delegate, __gen_error-1);
            }
            finally
            {
                System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
            }
        }
        
        /// <summary>
        /// Calls the Lua function with an object and an integer and converts the one result to
        /// HKAstrologyPosition.
        /// </summary>
        public HKAstrologyPosition __Gen_Delegate_Imp2293(object p0, int p1)
        {
            System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
            try
            {
                RealStatePtr L_Delegate = luaEnv.rawL;
                int __gen_error = LuaDLL.Lua.pcall_prepare(L_Delegate, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator_Delegate = luaEnv.translator;
                __gen_translator_Delegate.PushAny(L_Delegate, p0);
                LuaDLL.Lua.xlua_pushinteger(L_Delegate, p1);
                PCall(L_Delegate, 2, 1,__gen_error);
                // The result is read from __gen_error + 1, the first and only requested result
                // slot, before the stack is reset.
                var __gen_ret = (HKAstrologyPosition)__gen_translator_Delegate.GetObject(L_Delegate, __gen_error +1, typeof(HKAstrologyPosition));
                LuaDLL.Lua.lua_settop(L_Delegate, __gen_error-1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
            }
        }
        
        /// <summary>
        /// Single-argument call whose one result is converted to table_time_limit_gift_package
        /// through the translator.
        /// </summary>
        public table_time_limit_gift_package __Gen_Delegate_Imp2294(object p0)
        {
            System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
            try
            {
                RealStatePtr L_Delegate = luaEnv.rawL;
                int __gen_error = LuaDLL.Lua.pcall_prepare(L_Delegate, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator_Delegate = luaEnv.translator;
                __gen_translator_Delegate.PushAny(L_Delegate, p0);
                PCall(L_Delegate, 1, 1,__gen_error);
                // GetObject receives typeof(table_time_limit_gift_package) so the translator knows
                // which C# type to produce from the Lua value.
                var __gen_ret = (table_time_limit_gift_package)__gen_translator_Delegate.GetObject(L_Delegate, __gen_error +1, typeof(table_time_limit_gift_package));
                LuaDLL.Lua.lua_settop(L_Delegate, __gen_error-1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
            }
        }
        
        /// <summary>
        /// Same argument shape as Imp2292, two objects and a typed value pushed with Push, but the
        /// third argument is a XianshiLibaoType; no results.
        /// </summary>
        public void __Gen_Delegate_Imp2295(object p0, object p1, HKXianshiLibaoDataManager.XianshiLibaoType p2)
        {
            System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
            try
            {
                RealStatePtr L_Delegate = luaEnv.rawL;
                int __gen_error = LuaDLL.Lua.pcall_prepare(L_Delegate, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator_Delegate = luaEnv.translator;
                __gen_translator_Delegate.PushAny(L_Delegate, p0);
                __gen_translator_Delegate.PushAny(L_Delegate, p1);
                __gen_translator_Delegate.Push(L_Delegate, p2);
                PCall(L_Delegate, 3, 0,__gen_error);
                LuaDLL.Lua.lua_settop(L_Delegate, __gen_error-1);
            }
            finally
            {
                System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
            }
        }
        
        /// <summary>
        /// One object in, one result out, converted to HKUIXianshiLibaoTypeItem.
        /// </summary>
        public HKUIXianshiLibaoTypeItem __Gen_Delegate_Imp2296(object p0)
        {
            System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
            try
            {
                RealStatePtr L_Delegate = luaEnv.rawL;
                int __gen_error = LuaDLL.Lua.pcall_prepare(L_Delegate, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator_Delegate = luaEnv.translator;
                __gen_translator_Delegate.PushAny(L_Delegate, p0);
                PCall(L_Delegate, 1, 1,__gen_error);
                var __gen_ret = (HKUIXianshiLibaoTypeItem)__gen_translator_Delegate.GetObject(L_Delegate, __gen_error +1, typeof(HKUIXianshiLibaoTypeItem));
                LuaDLL.Lua.lua_settop(L_Delegate, __gen_error-1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
            }
        }
        
        /// <summary>
        /// One object in; the single result is converted to a List of HKXianshitehuiTypeItemModel.
        /// </summary>
        public System.Collections.Generic.List<HKXianshitehuiTypeItemModel> __Gen_Delegate_Imp2297(object p0)
        {
            System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
            try
            {
                RealStatePtr L_Delegate = luaEnv.rawL;
                int __gen_error = LuaDLL.Lua.pcall_prepare(L_Delegate, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator_Delegate = luaEnv.translator;
                __gen_translator_Delegate.PushAny(L_Delegate, p0);
                PCall(L_Delegate, 1, 1,__gen_error);
                // The requested type is the closed generic List type, so the translator is asked
                // for that exact list type, not for an element type.
                var __gen_ret = (System.Collections.Generic.List<HKXianshitehuiTypeItemModel>)__gen_translator_Delegate.GetObject(L_Delegate, __gen_error +1, typeof(System.Collections.Generic.List<HKXianshitehuiTypeItemModel>));
                LuaDLL.Lua.lua_settop(L_Delegate, __gen_error-1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
            }
        }
        
        /// <summary>
        /// One object in, one result converted to table_xianshitehui_item.
        /// </summary>
        public table_xianshitehui_item __Gen_Delegate_Imp2298(object p0)
        {
            System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
            try
            {
                RealStatePtr L_Delegate = luaEnv.rawL;
                int __gen_error = LuaDLL.Lua.pcall_prepare(L_Delegate, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator_Delegate = luaEnv.translator;
                __gen_translator_Delegate.PushAny(L_Delegate, p0);
                PCall(L_Delegate, 1, 1,__gen_error);
                var __gen_ret = (table_xianshitehui_item)__gen_translator_Delegate.GetObject(L_Delegate, __gen_error +1, typeof(table_xianshitehui_item));
                LuaDLL.Lua.lua_settop(L_Delegate, __gen_error-1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
            }
        }
        
        /// <summary>
        /// One object in, one result converted to table_xianshitehui_type.
        /// </summary>
        public table_xianshitehui_type __Gen_Delegate_Imp2299(object p0)
        {
            System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
            try
            {
                RealStatePtr L_Delegate = luaEnv.rawL;
                int __gen_error = LuaDLL.Lua.pcall_prepare(L_Delegate, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator_Delegate = luaEnv.translator;
                __gen_translator_Delegate.PushAny(L_Delegate, p0);
                PCall(L_Delegate, 1, 1,__gen_error);
                var __gen_ret = (table_xianshitehui_type)__gen_translator_Delegate.GetObject(L_Delegate, __gen_error +1, typeof(table_xianshitehui_type));
                LuaDLL.Lua.lua_settop(L_Delegate, __gen_error-1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
            }
        }
        
        /// <summary>
        /// The ref parameter works in both directions: its current value goes in as the third Lua
        /// argument, and the Lua function's second return value replaces it. The first return value
        /// becomes the List&lt;int&gt; result.
        /// </summary>
        public System.Collections.Generic.List<int> __Gen_Delegate_Imp2300(object p0, object p1, ref int p2)
        {
            System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
            try
            {
                RealStatePtr L_Delegate = luaEnv.rawL;
                int __gen_error = LuaDLL.Lua.pcall_prepare(L_Delegate, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator_Delegate = luaEnv.translator;
                __gen_translator_Delegate.PushAny(L_Delegate, p0);
                __gen_translator_Delegate.PushAny(L_Delegate, p1);
                // p2's incoming value is pushed here, so the Lua side sees the caller's value as
                // its third parameter.
                LuaDLL.Lua.xlua_pushinteger(L_Delegate, p2);
                // Three arguments in and two results out; the second result exists only to carry
                // the ref value back.
                PCall(L_Delegate, 3, 2,__gen_error);
                // The second result slot holds the new ref value. For example, if the Lua function
                // returns a list and 7, p2 becomes 7, and the list is then read from the first
                // slot.
                p2 = LuaDLL.Lua.xlua_tointeger(L_Delegate, __gen_error +2);
                var __gen_ret = (System.Collections.Generic.List<int>)__gen_translator_Delegate.GetObject(L_Delegate, __gen_error +1, typeof(System.Collections.Generic.List<int>));
                LuaDLL.Lua.lua_settop(L_Delegate, __gen_error-1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
            }
        }
        
        /// <summary>
        /// Calls the Lua function with an object and an integer and converts the single result to a
        /// List of table_blood_lineage.
        /// </summary>
        public System.Collections.Generic.List<table_blood_lineage> __Gen_Delegate_Imp2301(object p0, int p1)
        {
            System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
            try
            {
                RealStatePtr L_Delegate = luaEnv.rawL;
                int __gen_error = LuaDLL.Lua.pcall_prepare(L_Delegate, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator_Delegate = luaEnv.translator;
                __gen_translator_Delegate.PushAny(L_Delegate, p0);
                LuaDLL.Lua.xlua_pushinteger(L_Delegate, p1);
                PCall(L_Delegate, 2, 1,__gen_error);
                var __gen_ret = (System.Collections.Generic.List<table_blood_lineage>)__gen_translator_Delegate.GetObject(L_Delegate, __gen_error +1, typeof(System.Collections.Generic.List<table_blood_lineage>));
                LuaDLL.Lua.lua_settop(L_Delegate, __gen_error-1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
            }
        }
        
        /// <summary>
        /// Passes an object, three integers and a boolean and returns the Lua function's single
        /// result as an int.
        /// </summary>
        public int __Gen_Delegate_Imp2302(object p0, int p1, int p2, int p3, bool p4)
        {
            System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
            try
            {
                RealStatePtr L_Delegate = luaEnv.rawL;
                int __gen_error = LuaDLL.Lua.pcall_prepare(L_Delegate, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator_Delegate = luaEnv.translator;
                __gen_translator_Delegate.PushAny(L_Delegate, p0);
                LuaDLL.Lua.xlua_pushinteger(L_Delegate, p1);
                LuaDLL.Lua.xlua_pushinteger(L_Delegate, p2);
                LuaDLL.Lua.xlua_pushinteger(L_Delegate, p3);
                // The boolean is the fifth and last argument, matching the count of 5 given to
                // PCall.
                LuaDLL.Lua.lua_pushboolean(L_Delegate, p4);
                PCall(L_Delegate, 5, 1,__gen_error);
                // The single result is read as an integer from the first result slot.
                var __gen_ret = LuaDLL.Lua.xlua_tointeger(L_Delegate, __gen_error +1);
                LuaDLL.Lua.lua_settop(L_Delegate, __gen_error-1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
            }
        }
        
        /// <summary>
        /// Two objects and an integer in; one result converted to table_blood_lineage.
        /// </summary>
        public table_blood_lineage __Gen_Delegate_Imp2303(object p0, object p1, int p2)
        {
            System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
            try
            {
                RealStatePtr L_Delegate = luaEnv.rawL;
                int __gen_error = LuaDLL.Lua.pcall_prepare(L_Delegate, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator_Delegate = luaEnv.translator;
                __gen_translator_Delegate.PushAny(L_Delegate, p0);
                __gen_translator_Delegate.PushAny(L_Delegate, p1);
                LuaDLL.Lua.xlua_pushinteger(L_Delegate, p2);
                PCall(L_Delegate, 3, 1,__gen_error);
                var __gen_ret = (table_blood_lineage)__gen_translator_Delegate.GetObject(L_Delegate, __gen_error +1, typeof(table_blood_lineage));
                LuaDLL.Lua.lua_settop(L_Delegate, __gen_error-1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
            }
        }
        
        /// <summary>
        /// Two objects in; one result converted to a List of table_blood_lineage. The return type
        /// matches Imp2301, but the argument list differs.
        /// </summary>
        public System.Collections.Generic.List<table_blood_lineage> __Gen_Delegate_Imp2304(object p0, object p1)
        {
            System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
            try
            {
                RealStatePtr L_Delegate = luaEnv.rawL;
                int __gen_error = LuaDLL.Lua.pcall_prepare(L_Delegate, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator_Delegate = luaEnv.translator;
                __gen_translator_Delegate.PushAny(L_Delegate, p0);
                __gen_translator_Delegate.PushAny(L_Delegate, p1);
                PCall(L_Delegate, 2, 1,__gen_error);
                var __gen_ret = (System.Collections.Generic.List<table_blood_lineage>)__gen_translator_Delegate.GetObject(L_Delegate, __gen_error +1, typeof(System.Collections.Generic.List<table_blood_lineage>));
                LuaDLL.Lua.lua_settop(L_Delegate, __gen_error-1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
            }
        }
        
        /// <summary>
        /// An object and a XuetongBigType in; the single Lua result is returned as a bool.
        /// </summary>
        public bool __Gen_Delegate_Imp2305(object p0, HKXuetongDataManager.XuetongBigType p1)
        {
            System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
            try
            {
                RealStatePtr L_Delegate = luaEnv.rawL;
                int __gen_error = LuaDLL.Lua.pcall_prepare(L_Delegate, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator_Delegate = luaEnv.translator;
                __gen_translator_Delegate.PushAny(L_Delegate, p0);
                __gen_translator_Delegate.Push(L_Delegate, p1);
                PCall(L_Delegate, 2, 1,__gen_error);
                // Lua truthiness applies here too: nil and false give false, and every other value
                // gives true.
                var __gen_ret = LuaDLL.Lua.lua_toboolean(L_Delegate, __gen_error +1);
                LuaDLL.Lua.lua_settop(L_Delegate, __gen_error-1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
            }
        }
        
        /// <summary>
        /// Two objects in; one result converted to HKUIXuetongRenleiItem.
        /// </summary>
        public HKUIXuetongRenleiItem __Gen_Delegate_Imp2306(object p0, object p1)
        {
            System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
            try
            {
                RealStatePtr L_Delegate = luaEnv.rawL;
                int __gen_error = LuaDLL.Lua.pcall_prepare(L_Delegate, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator_Delegate = luaEnv.translator;
                __gen_translator_Delegate.PushAny(L_Delegate, p0);
                __gen_translator_Delegate.PushAny(L_Delegate, p1);
                PCall(L_Delegate, 2, 1,__gen_error);
                var __gen_ret = (HKUIXuetongRenleiItem)__gen_translator_Delegate.GetObject(L_Delegate, __gen_error +1, typeof(HKUIXuetongRenleiItem));
                LuaDLL.Lua.lua_settop(L_Delegate, __gen_error-1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
            }
        }
        
        /// <summary>
        /// One object in; one result converted to a List of HKModelChangeActivte.
        /// </summary>
        public System.Collections.Generic.List<HKModelChangeActivte> __Gen_Delegate_Imp2307(object p0)
        {
            System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
            try
            {
                RealStatePtr L_Delegate = luaEnv.rawL;
                int __gen_error = LuaDLL.Lua.pcall_prepare(L_Delegate, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator_Delegate = luaEnv.translator;
                __gen_translator_Delegate.PushAny(L_Delegate, p0);
                PCall(L_Delegate, 1, 1,__gen_error);
                var __gen_ret = (System.Collections.Generic.List<HKModelChangeActivte>)__gen_translator_Delegate.GetObject(L_Delegate, __gen_error +1, typeof(System.Collections.Generic.List<HKModelChangeActivte>));
                LuaDLL.Lua.lua_settop(L_Delegate, __gen_error-1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
            }
        }
        
        /// <summary>
        /// Two objects and two doubles in; no results.
        /// </summary>
        public void __Gen_Delegate_Imp2308(object p0, object p1, double p2, double p3)
        {
            System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
            try
            {
                RealStatePtr L_Delegate = luaEnv.rawL;
                int __gen_error = LuaDLL.Lua.pcall_prepare(L_Delegate, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator_Delegate = luaEnv.translator;
                __gen_translator_Delegate.PushAny(L_Delegate, p0);
                __gen_translator_Delegate.PushAny(L_Delegate, p1);
                // Doubles go through lua_pushnumber, which pushes a Lua number with no integer
                // conversion, so fractional values reach Lua unchanged.
                LuaDLL.Lua.lua_pushnumber(L_Delegate, p2);
                LuaDLL.Lua.lua_pushnumber(L_Delegate, p3);
                PCall(L_Delegate, 4, 0,__gen_error);
                LuaDLL.Lua.lua_settop(L_Delegate, __gen_error-1);
            }
            finally
            {
                System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
            }
        }
        
        /// <summary>
        /// An object and an ExecuteType in; no results.
        /// </summary>
        public void __Gen_Delegate_Imp2309(object p0, ExecuteType p1)
        {
            System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
            try
            {
                RealStatePtr L_Delegate = luaEnv.rawL;
                int __gen_error = LuaDLL.Lua.pcall_prepare(L_Delegate, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator_Delegate = luaEnv.translator;
                __gen_translator_Delegate.PushAny(L_Delegate, p0);
                __gen_translator_Delegate.Push(L_Delegate, p1);
                PCall(L_Delegate, 2, 0,__gen_error);
                LuaDLL.Lua.lua_settop(L_Delegate, __gen_error-1);
            }
            finally
            {
                System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
            }
        }
        
        /// <summary>
        /// The typed parameter comes first here, so Push runs before PushAny; the order of values
        /// on the stack always follows the C# parameter order.
        /// </summary>
        public void __Gen_Delegate_Imp2310(FlowType p0, object p1)
        {
            System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
            try
            {
                RealStatePtr L_Delegate = luaEnv.rawL;
                int __gen_error = LuaDLL.Lua.pcall_prepare(L_Delegate, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator_Delegate = luaEnv.translator;
                __gen_translator_Delegate.Push(L_Delegate, p0);
                __gen_translator_Delegate.PushAny(L_Delegate, p1);
                PCall(L_Delegate, 2, 0,__gen_error);
                LuaDLL.Lua.lua_settop(L_Delegate, __gen_error-1);
            }
            finally
            {
                System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
            }
        }
        
        /// <summary>
        /// Two typed parameters followed by an object, three arguments in total; no results.
        /// </summary>
        public void __Gen_Delegate_Imp2311(HKUIDefine.WindowType p0, ExecuteType p1, object p2)
        {
            System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
            try
            {
                RealStatePtr L_Delegate = luaEnv.rawL;
                int __gen_error = LuaDLL.Lua.pcall_prepare(L_Delegate, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator_Delegate = luaEnv.translator;
                __gen_translator_Delegate.Push(L_Delegate, p0);
                __gen_translator_Delegate.Push(L_Delegate, p1);
                __gen_translator_Delegate.PushAny(L_Delegate, p2);
                PCall(L_Delegate, 3, 0,__gen_error);
                LuaDLL.Lua.lua_settop(L_Delegate, __gen_error-1);
            }
            finally
            {
                System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
            }
        }
        
        /// <summary>
        /// Takes no parameters, so nothing is pushed between pcall_prepare and PCall; the single
        /// result is converted to UnityEngine.AndroidJavaClass.
        /// </summary>
        public UnityEngine.AndroidJavaClass __Gen_Delegate_Imp2312()
        {
            System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
            try
            {
                RealStatePtr L_Delegate = luaEnv.rawL;
                int __gen_error = LuaDLL.Lua.pcall_prepare(L_Delegate, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator_Delegate = luaEnv.translator;
                // The argument count is 0 because nothing was pushed; the translator fetched above
                // is used only to convert the result.
                PCall(L_Delegate, 0, 1,__gen_error);
                var __gen_ret = (UnityEngine.AndroidJavaClass)__gen_translator_Delegate.GetObject(L_Delegate, __gen_error +1, typeof(UnityEngine.AndroidJavaClass));
                LuaDLL.Lua.lua_settop(L_Delegate, __gen_error-1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
            }
        }
        
        /// <summary>
        /// One object in; one result converted to TDGAAccount.
        /// </summary>
        public TDGAAccount __Gen_Delegate_Imp2313(object p0)
        {
            System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
            try
            {
                RealStatePtr L_Delegate = luaEnv.rawL;
                int __gen_error = LuaDLL.Lua.pcall_prepare(L_Delegate, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator_Delegate = luaEnv.translator;
                __gen_translator_Delegate.PushAny(L_Delegate, p0);
                PCall(L_Delegate, 1, 1,__gen_error);
                var __gen_ret = (TDGAAccount)__gen_translator_Delegate.GetObject(L_Delegate, __gen_error +1, typeof(TDGAAccount));
                LuaDLL.Lua.lua_settop(L_Delegate, __gen_error-1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
            }
        }
        
        /// <summary>
        /// An object and an AccountType in; no results.
        /// </summary>
        public void __Gen_Delegate_Imp2314(object p0, AccountType p1)
        {
            System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
            try
            {
                RealStatePtr L_Delegate = luaEnv.rawL;
                int __gen_error = LuaDLL.Lua.pcall_prepare(L_Delegate, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator_Delegate = luaEnv.translator;
                __gen_translator_Delegate.PushAny(L_Delegate, p0);
                __gen_translator_Delegate.Push(L_Delegate, p1);
                PCall(L_Delegate, 2, 0,__gen_error);
                LuaDLL.Lua.lua_settop(L_Delegate, __gen_error-1);
            }
            finally
            {
                System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
            }
        }
        
        /// <summary>
        /// An object and a Gender in; no results.
        /// </summary>
        public void __Gen_Delegate_Imp2315(object p0, Gender p1)
        {
            System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
            try
            {
                RealStatePtr L_Delegate = luaEnv.rawL;
                int __gen_error = LuaDLL.Lua.pcall_prepare(L_Delegate, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator_Delegate = luaEnv.translator;
                __gen_translator_Delegate.PushAny(L_Delegate, p0);
                __gen_translator_Delegate.Push(L_Delegate, p1);
                PCall(L_Delegate, 2, 0,__gen_error);
                LuaDLL.Lua.lua_settop(L_Delegate, __gen_error-1);
            }
            finally
            {
                System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
            }
        }
        
        /// <summary>
        /// Six arguments alternating between objects and doubles. The pushes must stay in this
        /// order, because the Lua function receives its arguments by position.
        /// </summary>
        public void __Gen_Delegate_Imp2316(object p0, object p1, double p2, object p3, double p4, object p5)
        {
            System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
            try
            {
                RealStatePtr L_Delegate = luaEnv.rawL;
                int __gen_error = LuaDLL.Lua.pcall_prepare(L_Delegate, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator_Delegate = luaEnv.translator;
                __gen_translator_Delegate.PushAny(L_Delegate, p0);
                __gen_translator_Delegate.PushAny(L_Delegate, p1);
                // Doubles here and at p4 use lua_pushnumber, while the object parameters use
                // PushAny.
                LuaDLL.Lua.lua_pushnumber(L_Delegate, p2);
                __gen_translator_Delegate.PushAny(L_Delegate, p3);
                LuaDLL.Lua.lua_pushnumber(L_Delegate, p4);
                __gen_translator_Delegate.PushAny(L_Delegate, p5);
                PCall(L_Delegate, 6, 0,__gen_error);
                LuaDLL.Lua.lua_settop(L_Delegate, __gen_error-1);
            }
            finally
            {
                System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
            }
        }
        
        /// <summary>
        /// A double followed by an object; no results.
        /// </summary>
        public void __Gen_Delegate_Imp2317(double p0, object p1)
        {
            System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
            try
            {
                RealStatePtr L_Delegate = luaEnv.rawL;
                int __gen_error = LuaDLL.Lua.pcall_prepare(L_Delegate, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator_Delegate = luaEnv.translator;
                LuaDLL.Lua.lua_pushnumber(L_Delegate, p0);
                __gen_translator_Delegate.PushAny(L_Delegate, p1);
                PCall(L_Delegate, 2, 0,__gen_error);
                LuaDLL.Lua.lua_settop(L_Delegate, __gen_error-1);
            }
            finally
            {
                System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
            }
        }
        
        /// <summary>
        /// Three objects in; one result converted to CLRSharp.IMethod.
        /// </summary>
        public CLRSharp.IMethod __Gen_Delegate_Imp2318(object p0, object p1, object p2)
        {
            System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
            try
            {
                RealStatePtr L_Delegate = luaEnv.rawL;
                int __gen_error = LuaDLL.Lua.pcall_prepare(L_Delegate, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator_Delegate = luaEnv.translator;
                __gen_translator_Delegate.PushAny(L_Delegate, p0);
                __gen_translator_Delegate.PushAny(L_Delegate, p1);
                __gen_translator_Delegate.PushAny(L_Delegate, p2);
                PCall(L_Delegate, 3, 1,__gen_error);
                var __gen_ret = (CLRSharp.IMethod)__gen_translator_Delegate.GetObject(L_Delegate, __gen_error +1, typeof(CLRSharp.IMethod));
                LuaDLL.Lua.lua_settop(L_Delegate, __gen_error-1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
            }
        }
        
        /// <summary>
        /// Seven arguments of five different kinds, the longest argument list in this file; no
        /// results.
        /// </summary>
        public void __Gen_Delegate_Imp2319(object p0, object p1, SevenZip.CommandLineParser.SwitchType p2, bool p3, int p4, int p5, object p6)
        {
            System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
            try
            {
                RealStatePtr L_Delegate = luaEnv.rawL;
                int __gen_error = LuaDLL.Lua.pcall_prepare(L_Delegate, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator_Delegate = luaEnv.translator;
                __gen_translator_Delegate.PushAny(L_Delegate, p0);
                __gen_translator_Delegate.PushAny(L_Delegate, p1);
                __gen_translator_Delegate.Push(L_Delegate, p2);
                LuaDLL.Lua.lua_pushboolean(L_Delegate, p3);
                LuaDLL.Lua.xlua_pushinteger(L_Delegate, p4);
                LuaDLL.Lua.xlua_pushinteger(L_Delegate, p5);
                __gen_translator_Delegate.PushAny(L_Delegate, p6);
                // The count 7 must match the seven pushes above, in the same order as the
                // parameters.
                PCall(L_Delegate, 7, 0,__gen_error);
                LuaDLL.Lua.lua_settop(L_Delegate, __gen_error-1);
            }
            finally
            {
                System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
            }
        }
        
        /// <summary>
        /// Takes the same first five parameters as Imp2319 but drops its final integer and object,
        /// five arguments in total; no results.
        /// </summary>
        public void __Gen_Delegate_Imp2320(object p0, object p1, SevenZip.CommandLineParser.SwitchType p2, bool p3, int p4)
        {
            System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
            try
            {
                RealStatePtr L_Delegate = luaEnv.rawL;
                int __gen_error = LuaDLL.Lua.pcall_prepare(L_Delegate, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator_Delegate = luaEnv.translator;
                __gen_translator_Delegate.PushAny(L_Delegate, p0);
                __gen_translator_Delegate.PushAny(L_Delegate, p1);
                __gen_translator_Delegate.Push(L_Delegate, p2);
                LuaDLL.Lua.lua_pushboolean(L_Delegate, p3);
                LuaDLL.Lua.xlua_pushinteger(L_Delegate, p4);
                PCall(L_Delegate, 5, 0,__gen_error);
                LuaDLL.Lua.lua_settop(L_Delegate, __gen_error-1);
            }
            finally
            {
                System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
            }
        }
        
        /// <summary>
        /// Takes the same first four parameters as Imp2319 and Imp2320, four arguments in total; no
        /// results.
        /// </summary>
        public void __Gen_Delegate_Imp2321(object p0, object p1, SevenZip.CommandLineParser.SwitchType p2, bool p3)
        {
            System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
            try
            {
                RealStatePtr L_Delegate = luaEnv.rawL;
                int __gen_error = LuaDLL.Lua.pcall_prepare(L_Delegate, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator_Delegate = luaEnv.translator;
                __gen_translator_Delegate.PushAny(L_Delegate, p0);
                __gen_translator_Delegate.PushAny(L_Delegate, p1);
                __gen_translator_Delegate.Push(L_Delegate, p2);
                LuaDLL.Lua.lua_pushboolean(L_Delegate, p3);
                PCall(L_Delegate, 4, 0,__gen_error);
                LuaDLL.Lua.lua_settop(L_Delegate, __gen_error-1);
            }
            finally
            {
                System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
            }
        }
        
        /// <summary>
        /// An object and an integer in; one result converted to
        /// SevenZip.CommandLineParser.SwitchResult.
        /// </summary>
        public SevenZip.CommandLineParser.SwitchResult __Gen_Delegate_Imp2322(object p0, int p1)
        {
            System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
            try
            {
                RealStatePtr L_Delegate = luaEnv.rawL;
                int __gen_error = LuaDLL.Lua.pcall_prepare(L_Delegate, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator_Delegate = luaEnv.translator;
                __gen_translator_Delegate.PushAny(L_Delegate, p0);
                LuaDLL.Lua.xlua_pushinteger(L_Delegate, p1);
                PCall(L_Delegate, 2, 1,__gen_error);
                var __gen_ret = (SevenZip.CommandLineParser.SwitchResult)__gen_translator_Delegate.GetObject(L_Delegate, __gen_error +1, typeof(SevenZip.CommandLineParser.SwitchResult));
                LuaDLL.Lua.lua_settop(L_Delegate, __gen_error-1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
            }
        }
        
        /// <summary>
        /// Two objects in and two results out: the first becomes the int return value and the
        /// second fills the string out parameter.
        /// </summary>
        public int __Gen_Delegate_Imp2323(object p0, object p1, out string p2)
        {
            System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
            try
            {
                RealStatePtr L_Delegate = luaEnv.rawL;
                int __gen_error = LuaDLL.Lua.pcall_prepare(L_Delegate, errorFuncRef, luaReference);
                ObjectTranslator __gen_translator_Delegate = luaEnv.translator;
                __gen_translator_Delegate.PushAny(L_Delegate, p0);
                __gen_translator_Delegate.PushAny(L_Delegate, p1);
                PCall(L_Delegate, 2,2,__gen_error);
                // lua_tostring reads the second result slot. The string must be taken before
                // lua_settop below, after which that slot is no longer on the stack.
                p2 = LuaDLL.Lua.lua_tostring(L_Delegate, __gen_error +2);
                var __gen_ret = LuaDLL.Lua.xlua_tointeger(L_Delegate, __gen_error +1);
                LuaDLL.Lua.lua_settop(L_Delegate, __gen_error-1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
            }
        }
        
    }
}
