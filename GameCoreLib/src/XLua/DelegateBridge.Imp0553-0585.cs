/*
 * Exposes one Lua function, reached through this bridge's luaReference, as typed C# methods, each
 * covering one combination of parameter types and return type. Every method takes the environment
 * lock, lets pcall_prepare place the error handler and the target function on the stack, and
 * pushes its arguments in declaration order. It then calls PCall with the argument and result
 * counts, converts any results into C# values, and truncates the stack back below the handler. All
 * methods share the same luaEnv state, translator and lock, so that whole sequence must stay
 * inside the lock.
 */
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        /// <summary>
        /// Calls the function with p0 and two integers and returns its one result as an int. Trace:
        /// if the stack held 3 values, pcall_prepare leaves the handler at 4 and the function at 5,
        /// the arguments occupy 6 to 8, and after the call the result sits at 5, which is errFunc +
        /// 1.
        /// </summary>
        public int __Gen_Delegate_Imp553(object p0,int p1,int p2)
        {
            // The lock spans the pushes, the call, the read and the settop, because any other use
            // of rawL in between would shift the slots that every index below computes from
            // errFunc.
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                // errFunc is the stack index of the error handler, with the function directly
                // above it, so every later index is taken relative to this value rather than from
                // a fixed position.
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                // PushAny chooses how to push from p0's runtime type, so this single object
                // parameter can carry whatever value the Lua side expects first.
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);
                
                // The 3 must equal the number of values pushed after pcall_prepare; a mismatch
                // would hand the function the wrong arguments or leave extra values on the stack.
                PCall(L, 3, 1, errFunc);
                
                
                    // Read before the settop below, because truncating to errFunc - 1 discards
                    // this result slot together with the handler.
                    int __gen_ret = LuaAPI.xlua_tointeger(L, errFunc + 1);
                    // Pops the handler and the result, restoring the stack to its height before
                    // pcall_prepare; in the trace above this is settop(3), which leaves the
                    // caller's three values untouched.
                    LuaAPI.lua_settop(L, errFunc - 1);
                    return __gen_ret;
                
            }
        }
        
        /// <summary>
        /// Passes only p0 and converts the single result into a list.
        /// </summary>
        public System.Collections.Generic.List<table_horse_ad> __Gen_Delegate_Imp554(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, errFunc);
                
                
                    // GetObject converts the Lua value at errFunc + 1 toward the requested type;
                    // the explicit cast still throws InvalidCastException if the object that comes
                    // back has another type.
                    System.Collections.Generic.List<table_horse_ad> __gen_ret = (System.Collections.Generic.List<table_horse_ad>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<table_horse_ad>));
                    LuaAPI.lua_settop(L, errFunc - 1);
                    return __gen_ret;
                
            }
        }
        
        /// <summary>
        /// Same one-argument shape as the method above, but the result is asked for as a dictionary
        /// keyed by int.
        /// </summary>
        public System.Collections.Generic.Dictionary<int,table_horse_ad> __Gen_Delegate_Imp555(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                
                // One argument and one result: the function is at errFunc + 1 before the call and
                // that same slot holds the result afterwards.
                PCall(L, 1, 1, errFunc);
                
                
                    System.Collections.Generic.Dictionary<int,table_horse_ad> __gen_ret = (System.Collections.Generic.Dictionary<int,table_horse_ad>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.Dictionary<int,table_horse_ad>));
                    LuaAPI.lua_settop(L, errFunc - 1);
                    return __gen_ret;
                
            }
        }
        
        /// <summary>
        /// p0 then an integer, in that order, because Lua binds the values to its parameters by
        /// position.
        /// </summary>
        public table_horse_ad __Gen_Delegate_Imp556(object p0,int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                
                // Two arguments pushed, so the count is 2; the integer went through
                // xlua_pushinteger rather than PushAny because its static type is already known.
                PCall(L, 2, 1, errFunc);
                
                
                    table_horse_ad __gen_ret = (table_horse_ad)translator.GetObject(L, errFunc + 1, typeof(table_horse_ad));
                    LuaAPI.lua_settop(L, errFunc - 1);
                    return __gen_ret;
                
            }
        }
        
        /// <summary>
        /// Same stack pattern as the method above, with the result converted to
        /// table_instance_config.
        /// </summary>
        public table_instance_config __Gen_Delegate_Imp557(object p0,int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                
                PCall(L, 2, 1, errFunc);
                
                
                    // The conversion target is fixed by the typeof argument, and it has to agree
                    // with the cast on the left side.
                    table_instance_config __gen_ret = (table_instance_config)translator.GetObject(L, errFunc + 1, typeof(table_instance_config));
                    LuaAPI.lua_settop(L, errFunc - 1);
                    return __gen_ret;
                
            }
        }
        
        /// <summary>
        /// p0 and an integer in, one table_instance_model out.
        /// </summary>
        public table_instance_model __Gen_Delegate_Imp558(object p0,int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                
                // With two arguments at errFunc + 2 and errFunc + 3, the call consumes the
                // function and both arguments and leaves its one result at errFunc + 1.
                PCall(L, 2, 1, errFunc);
                
                
                    table_instance_model __gen_ret = (table_instance_model)translator.GetObject(L, errFunc + 1, typeof(table_instance_model));
                    LuaAPI.lua_settop(L, errFunc - 1);
                    return __gen_ret;
                
            }
        }
        
        /// <summary>
        /// Takes p0 and one integer and returns the result as a list of table_instance_model.
        /// </summary>
        public System.Collections.Generic.List<table_instance_model> __Gen_Delegate_Imp559(object p0,int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                
                PCall(L, 2, 1, errFunc);
                
                
                    System.Collections.Generic.List<table_instance_model> __gen_ret = (System.Collections.Generic.List<table_instance_model>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<table_instance_model>));
                    LuaAPI.lua_settop(L, errFunc - 1);
                    return __gen_ret;
                
            }
        }
        
        /// <summary>
        /// Same return type as the method above but with a second integer, so three values follow
        /// the function on the stack.
        /// </summary>
        public System.Collections.Generic.List<table_instance_model> __Gen_Delegate_Imp560(object p0,int p1,int p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);
                
                // Count 3 matches p0, p1 and p2; adding a parameter means adding both a push and
                // one to this count.
                PCall(L, 3, 1, errFunc);
                
                
                    System.Collections.Generic.List<table_instance_model> __gen_ret = (System.Collections.Generic.List<table_instance_model>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<table_instance_model>));
                    LuaAPI.lua_settop(L, errFunc - 1);
                    return __gen_ret;
                
            }
        }
        
        /// <summary>
        /// The single-argument form that returns a list of table_instance_model.
        /// </summary>
        public System.Collections.Generic.List<table_instance_model> __Gen_Delegate_Imp561(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, errFunc);
                
                
                    System.Collections.Generic.List<table_instance_model> __gen_ret = (System.Collections.Generic.List<table_instance_model>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<table_instance_model>));
                    LuaAPI.lua_settop(L, errFunc - 1);
                    return __gen_ret;
                
            }
        }
        
        /// <summary>
        /// p0 and one integer in, one table_instance_stars out.
        /// </summary>
        public table_instance_stars __Gen_Delegate_Imp562(object p0,int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                
                PCall(L, 2, 1, errFunc);
                
                
                    // The converted result is held in a local so it stays valid after the settop
                    // on the next line clears its slot.
                    table_instance_stars __gen_ret = (table_instance_stars)translator.GetObject(L, errFunc + 1, typeof(table_instance_stars));
                    LuaAPI.lua_settop(L, errFunc - 1);
                    return __gen_ret;
                
            }
        }
        
        /// <summary>
        /// Four arguments, p0 and three integers, and an int result read with xlua_tointeger
        /// instead of going through the translator.
        /// </summary>
        public int __Gen_Delegate_Imp563(object p0,int p1,int p2,int p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);
                LuaAPI.xlua_pushinteger(L, p3);
                
                // The 4 counts p0 plus the three integers; the 1 is the number of results read
                // back.
                PCall(L, 4, 1, errFunc);
                
                
                    int __gen_ret = LuaAPI.xlua_tointeger(L, errFunc + 1);
                    LuaAPI.lua_settop(L, errFunc - 1);
                    return __gen_ret;
                
            }
        }
        
        /// <summary>
        /// Returns the function's single result as a string, with p0 and two integers as arguments.
        /// </summary>
        public string __Gen_Delegate_Imp564(object p0,int p1,int p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);
                
                PCall(L, 3, 1, errFunc);
                
                
                    // lua_tostring reads the slot directly, so the string is obtained before the
                    // stack is truncated.
                    string __gen_ret = LuaAPI.lua_tostring(L, errFunc + 1);
                    LuaAPI.lua_settop(L, errFunc - 1);
                    return __gen_ret;
                
            }
        }
        
        /// <summary>
        /// p0 and three integers in, a list of table_instance_stars_box out.
        /// </summary>
        public System.Collections.Generic.List<table_instance_stars_box> __Gen_Delegate_Imp565(object p0,int p1,int p2,int p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);
                LuaAPI.xlua_pushinteger(L, p3);
                
                // Four values follow the function on the stack, matching the four parameters.
                PCall(L, 4, 1, errFunc);
                
                
                    System.Collections.Generic.List<table_instance_stars_box> __gen_ret = (System.Collections.Generic.List<table_instance_stars_box>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<table_instance_stars_box>));
                    LuaAPI.lua_settop(L, errFunc - 1);
                    return __gen_ret;
                
            }
        }
        
        /// <summary>
        /// Returns a dictionary whose values are lists; the translator is asked for the whole
        /// nested type in a single GetObject call.
        /// </summary>
        public System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<table_instance_stars_box>> __Gen_Delegate_Imp566(object p0,int p1,int p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);
                
                // Three arguments: p0, p1 and p2, in that order.
                PCall(L, 3, 1, errFunc);
                
                
                    System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<table_instance_stars_box>> __gen_ret = (System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<table_instance_stars_box>>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<table_instance_stars_box>>));
                    LuaAPI.lua_settop(L, errFunc - 1);
                    return __gen_ret;
                
            }
        }
        
        /// <summary>
        /// p0 and one integer in, one table_instance_stars_box out.
        /// </summary>
        public table_instance_stars_box __Gen_Delegate_Imp567(object p0,int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                
                PCall(L, 2, 1, errFunc);
                
                
                    table_instance_stars_box __gen_ret = (table_instance_stars_box)translator.GetObject(L, errFunc + 1, typeof(table_instance_stars_box));
                    LuaAPI.lua_settop(L, errFunc - 1);
                    return __gen_ret;
                
            }
        }
        
        /// <summary>
        /// Returns a float, with p0 and three integers as arguments.
        /// </summary>
        public float __Gen_Delegate_Imp568(object p0,int p1,int p2,int p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);
                LuaAPI.xlua_pushinteger(L, p3);
                
                PCall(L, 4, 1, errFunc);
                
                
                    // lua_tonumber yields a double and the cast narrows it: 0.1 becomes the
                    // nearest float, and a magnitude beyond float range such as 1e40 becomes
                    // infinity rather than throwing.
                    float __gen_ret = (float)LuaAPI.lua_tonumber(L, errFunc + 1);
                    LuaAPI.lua_settop(L, errFunc - 1);
                    return __gen_ret;
                
            }
        }
        
        /// <summary>
        /// Mixes integers with an enum argument; the pushes must keep the order p1, p2, p3 so each
        /// value reaches the matching Lua parameter.
        /// </summary>
        public table_item_composite __Gen_Delegate_Imp569(object p0,int p1,HKCustomDefine.道具合成 p2,int p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                // The enum goes through translator.Push, which selects the push by the parameter's
                // static type, while the integers on either side use xlua_pushinteger.
                translator.Push(L, p2);
                LuaAPI.xlua_pushinteger(L, p3);
                
                // Four arguments: p0, the two integers and the enum.
                PCall(L, 4, 1, errFunc);
                
                
                    table_item_composite __gen_ret = (table_item_composite)translator.GetObject(L, errFunc + 1, typeof(table_item_composite));
                    LuaAPI.lua_settop(L, errFunc - 1);
                    return __gen_ret;
                
            }
        }
        
        /// <summary>
        /// Both parameters are plain objects, so both go through PushAny, and the result is a list
        /// of int pairs.
        /// </summary>
        public System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<int,int>> __Gen_Delegate_Imp570(object p0,object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                
                // Two object arguments and one result.
                PCall(L, 2, 1, errFunc);
                
                
                    System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<int,int>> __gen_ret = (System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<int,int>>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<int,int>>));
                    LuaAPI.lua_settop(L, errFunc - 1);
                    return __gen_ret;
                
            }
        }
        
        /// <summary>
        /// p0 and two integers in, one table_item_composite out.
        /// </summary>
        public table_item_composite __Gen_Delegate_Imp571(object p0,int p1,int p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);
                
                // The same three-argument layout as the earlier methods with p0 and two integers.
                PCall(L, 3, 1, errFunc);
                
                
                    table_item_composite __gen_ret = (table_item_composite)translator.GetObject(L, errFunc + 1, typeof(table_item_composite));
                    LuaAPI.lua_settop(L, errFunc - 1);
                    return __gen_ret;
                
            }
        }
        
        /// <summary>
        /// p0 and one integer in, one table_item_composite out.
        /// </summary>
        public table_item_composite __Gen_Delegate_Imp572(object p0,int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                
                PCall(L, 2, 1, errFunc);
                
                
                    table_item_composite __gen_ret = (table_item_composite)translator.GetObject(L, errFunc + 1, typeof(table_item_composite));
                    LuaAPI.lua_settop(L, errFunc - 1);
                    return __gen_ret;
                
            }
        }
        
        /// <summary>
        /// Takes only p0 and returns a dictionary of int to lists of table_item_composite.
        /// </summary>
        public System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<table_item_composite>> __Gen_Delegate_Imp573(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                
                // One argument; the result is read from errFunc + 1.
                PCall(L, 1, 1, errFunc);
                
                
                    System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<table_item_composite>> __gen_ret = (System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<table_item_composite>>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<table_item_composite>>));
                    LuaAPI.lua_settop(L, errFunc - 1);
                    return __gen_ret;
                
            }
        }
        
        /// <summary>
        /// Maps the Lua function's two return values onto the C# return value and the out parameter
        /// p2.
        /// </summary>
        public System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<table_item_composite>> __Gen_Delegate_Imp574(object p0,HKCustomDefine.道具合成 p1,out System.Collections.Generic.Dictionary<int, string> p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                
                // Two results are asked for here: the first lands at errFunc + 1 and the second at
                // errFunc + 2.
                PCall(L, 2, 2, errFunc);
                
                // p2 takes the second result; the out parameter is assigned before the method
                // returns, and both reads precede the settop that removes these slots.
                p2 = (System.Collections.Generic.Dictionary<int, string>)translator.GetObject(L, errFunc + 2, typeof(System.Collections.Generic.Dictionary<int, string>));
                
                    // The first result becomes the return value, read from the slot directly above
                    // the handler.
                    System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<table_item_composite>> __gen_ret = (System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<table_item_composite>>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<table_item_composite>>));
                    LuaAPI.lua_settop(L, errFunc - 1);
                    return __gen_ret;
                
            }
        }
        
        /// <summary>
        /// The same arguments as the method above, but only one result is asked for, so there is no
        /// out value.
        /// </summary>
        public System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<table_item_composite>> __Gen_Delegate_Imp575(object p0,HKCustomDefine.道具合成 p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                
                // Two arguments, p0 and the enum, and one result.
                PCall(L, 2, 1, errFunc);
                
                
                    System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<table_item_composite>> __gen_ret = (System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<table_item_composite>>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<table_item_composite>>));
                    LuaAPI.lua_settop(L, errFunc - 1);
                    return __gen_ret;
                
            }
        }
        
        /// <summary>
        /// Takes only p0 and returns a list of table_item_composite.
        /// </summary>
        public System.Collections.Generic.List<table_item_composite> __Gen_Delegate_Imp576(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, errFunc);
                
                
                    System.Collections.Generic.List<table_item_composite> __gen_ret = (System.Collections.Generic.List<table_item_composite>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<table_item_composite>));
                    LuaAPI.lua_settop(L, errFunc - 1);
                    return __gen_ret;
                
            }
        }
        
        /// <summary>
        /// p0 and two integers in, a list of table_item_model out.
        /// </summary>
        public System.Collections.Generic.List<table_item_model> __Gen_Delegate_Imp577(object p0,int p1,int p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);
                
                // Three arguments and one result; the list is read from errFunc + 1.
                PCall(L, 3, 1, errFunc);
                
                
                    System.Collections.Generic.List<table_item_model> __gen_ret = (System.Collections.Generic.List<table_item_model>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<table_item_model>));
                    LuaAPI.lua_settop(L, errFunc - 1);
                    return __gen_ret;
                
            }
        }
        
        /// <summary>
        /// p0 and one integer in, a list of table_item_model out.
        /// </summary>
        public System.Collections.Generic.List<table_item_model> __Gen_Delegate_Imp578(object p0,int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                
                PCall(L, 2, 1, errFunc);
                
                
                    System.Collections.Generic.List<table_item_model> __gen_ret = (System.Collections.Generic.List<table_item_model>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<table_item_model>));
                    LuaAPI.lua_settop(L, errFunc - 1);
                    return __gen_ret;
                
            }
        }
        
        /// <summary>
        /// p0 and one integer in, one table_item_model out.
        /// </summary>
        public table_item_model __Gen_Delegate_Imp579(object p0,int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                
                PCall(L, 2, 1, errFunc);
                
                
                    table_item_model __gen_ret = (table_item_model)translator.GetObject(L, errFunc + 1, typeof(table_item_model));
                    LuaAPI.lua_settop(L, errFunc - 1);
                    return __gen_ret;
                
            }
        }
        
        /// <summary>
        /// Two object arguments, both pushed with PushAny, and a list of table_item_model out.
        /// </summary>
        public System.Collections.Generic.List<table_item_model> __Gen_Delegate_Imp580(object p0,object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                
                PCall(L, 2, 1, errFunc);
                
                
                    System.Collections.Generic.List<table_item_model> __gen_ret = (System.Collections.Generic.List<table_item_model>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<table_item_model>));
                    LuaAPI.lua_settop(L, errFunc - 1);
                    return __gen_ret;
                
            }
        }
        
        /// <summary>
        /// The ref list is sent to Lua as an argument, and Lua's one result replaces it, since the
        /// method has no return value of its own.
        /// </summary>
        public void __Gen_Delegate_Imp581(object p0,ref System.Collections.Generic.List<table_item_model> p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                // p1 is pushed with its current value, so the function receives the caller's list
                // as its second argument.
                translator.Push(L, p1);
                
                // One result: the Lua function's first return value becomes the new p1.
                PCall(L, 2, 1, errFunc);
                
                // p1 is overwritten with whatever the function returned, so the caller's reference
                // may point to a different list afterwards.
                p1 = (System.Collections.Generic.List<table_item_model>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<table_item_model>));
                
                
                // Clears the handler and the result; with no return value, this is the last step.
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// p0 and two integers in, one table_item_model out.
        /// </summary>
        public table_item_model __Gen_Delegate_Imp582(object p0,int p1,int p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);
                
                PCall(L, 3, 1, errFunc);
                
                
                    table_item_model __gen_ret = (table_item_model)translator.GetObject(L, errFunc + 1, typeof(table_item_model));
                    LuaAPI.lua_settop(L, errFunc - 1);
                    return __gen_ret;
                
            }
        }
        
        /// <summary>
        /// Returns an enum value instead of a reference type, so the translator's typed Get is used
        /// rather than GetObject with a cast.
        /// </summary>
        public HKItemDefine.装备部位 __Gen_Delegate_Imp583(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, errFunc);
                
                HKItemDefine.装备部位 __gen_ret;
                // Get fills the out variable from the slot at errFunc + 1; it runs before settop
                // for the same reason as the reads in the other methods.
                translator.Get(L, errFunc+1, out __gen_ret);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
                
            }
        }
        
        /// <summary>
        /// Passes p0 and an enum to the function and returns nothing.
        /// </summary>
        public void __Gen_Delegate_Imp584(object p0,HKItemDefine.装备部位 p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                
                // Zero results are asked for, so nothing is left above the handler after the call.
                PCall(L, 2, 0, errFunc);
                
                
                // Only the handler remains to be removed; settop to errFunc - 1 still restores the
                // height from before pcall_prepare.
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Takes only p0 and returns the function's single result converted to HKProperty.
        /// </summary>
        public HKProperty __Gen_Delegate_Imp585(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, errFunc);
                
                
                    // Converted through the translator like the other reference results, then held
                    // in a local before the stack is truncated.
                    HKProperty __gen_ret = (HKProperty)translator.GetObject(L, errFunc + 1, typeof(HKProperty));
                    LuaAPI.lua_settop(L, errFunc - 1);
                    return __gen_ret;
                
            }
        }
    }
}
