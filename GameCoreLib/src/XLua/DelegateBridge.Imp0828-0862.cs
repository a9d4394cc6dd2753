/*
 * Adapts referenced Lua functions to typed C# calls: each method locks the Lua environment, places
 * an error handler and the referenced function on the stack, pushes its arguments in parameter
 * order, runs a protected call, converts the single result (if any) to the declared C# type, and
 * then truncates the stack. All of them share the environment's lock, the raw state pointer rawL,
 * the translator and the two registry references errorFuncRef and luaReference. The steps must run
 * in this order: prepare, push, call, read at errFunc + 1, truncate to errFunc - 1. The leading
 * object p0 is always pushed first. So where the commented delegate signature does not itself
 * start with System.Object, the count passed to PCall is one more than that signature lists.
 */
namespace XLua
{    
	using System;
	using System.Collections.Generic;
	using LuaAPI = XLua.LuaDLL.Lua;
	using RealStatePtr = System.IntPtr;

    public partial class DelegateBridge : DelegateBridgeBase
    {
        //Func<System.Int32,table_shop>
        public table_shop __Gen_Delegate_Imp828(object p0,Int32 p1) 
        {
            // The lock covers the whole call, including the result conversion, because every
            // method here works on the same rawL stack and translator. Leaving the lock before
            // lua_settop would let another thread push onto this stack between the call and the
            // cleanup.
            lock ( luaEnv.luaEnvLock ) 
            {
                RealStatePtr L = luaEnv.rawL;
                // If the stack holds n slots, the handler sits at slot n+1 and the Lua function at
                // n+2, and errFunc is n+1. Both the later read at errFunc + 1 and the truncation
                // to errFunc - 1 are measured from this index.
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference); 

                var translator = luaEnv.translator;
                // p0 is typed only as object, so PushAny picks its Lua form from the runtime
                // value. It is always the first argument the Lua function receives.
                translator.PushAny(L, p0);
                // The Int32 goes onto the stack as a Lua integer directly, without the translator.
                // The order of the pushes is the order of the Lua function's parameters.
                LuaAPI.xlua_pushinteger(L, p1);
                
                // This call passes 2 arguments and expects 1 result. For example, with errFunc = 5
                // the function is at slot 6, the arguments are at 7 and 8, and the result is read
                // from slot 6 afterwards.
                PCall(L, 2, 1, errFunc);
                
                // GetObject converts the value at errFunc + 1 toward table_shop, and the cast
                // narrows the returned object. This read must come before lua_settop, which
                // discards that slot.
                var gen_ret = (table_shop)translator.GetObject(L, errFunc + 1, typeof(table_shop));
                // Truncating to errFunc - 1 removes the handler and the result together. With
                // errFunc = 5 the stack returns to 4 slots, its height before pcall_prepare.
                LuaAPI.lua_settop(L, errFunc - 1);
                return gen_ret;
            }
        }
        
        //Func<System.Int32,List<table_shop>>
        public System.Collections.Generic.List<table_shop> __Gen_Delegate_Imp829(object p0,Int32 p1) 
        {
            // This has the same lock, prepare, push, call and truncate sequence as
            // __Gen_Delegate_Imp828; only the converted result type differs.
            lock ( luaEnv.luaEnvLock ) 
            {
                RealStatePtr L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference); 

                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                
                PCall(L, 2, 1, errFunc);
                
                // The closed type List<table_shop> is handed to GetObject, so the conversion
                // targets the list as a whole rather than one table_shop.
                var gen_ret = (System.Collections.Generic.List<table_shop>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<table_shop>));
                // The result was already taken out, so dropping its slot here cannot affect
                // gen_ret.
                LuaAPI.lua_settop(L, errFunc - 1);
                return gen_ret;
            }
        }
        
        //Func<System.Int32,table_stone_strengthen_count>
        public table_stone_strengthen_count __Gen_Delegate_Imp830(object p0,Int32 p1) 
        {
            // The lock is taken before rawL is read, so the pointer and the stack it refers to
            // stay consistent for this whole call.
            lock ( luaEnv.luaEnvLock ) 
            {
                RealStatePtr L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference); 

                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                
                // The argument count 2 must match the two pushes above it. Any other number would
                // make the call treat the wrong slot as the function.
                PCall(L, 2, 1, errFunc);
                
                // The result is read from the slot where the function stood before the call, one
                // above the handler.
                var gen_ret = (table_stone_strengthen_count)translator.GetObject(L, errFunc + 1, typeof(table_stone_strengthen_count));
                LuaAPI.lua_settop(L, errFunc - 1);
                return gen_ret;
            }
        }
        
        //Func<System.Int32,table_stone_strengthen_grade>
        public table_stone_strengthen_grade __Gen_Delegate_Imp831(object p0,Int32 p1) 
        {
            lock ( luaEnv.luaEnvLock ) 
            {
                RealStatePtr L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference); 

                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                
                // As in the other two-argument methods, p0 and p1 are the only arguments, so 2 is
                // passed with 1 expected result.
                PCall(L, 2, 1, errFunc);
                
                // The value is converted toward table_stone_strengthen_grade before the stack is
                // cut back.
                var gen_ret = (table_stone_strengthen_grade)translator.GetObject(L, errFunc + 1, typeof(table_stone_strengthen_grade));
                LuaAPI.lua_settop(L, errFunc - 1);
                return gen_ret;
            }
        }
        
        //Func<System.Int32,table_stone_strengthen_state>
        public table_stone_strengthen_state __Gen_Delegate_Imp832(object p0,Int32 p1) 
        {
            lock ( luaEnv.luaEnvLock ) 
            {
                RealStatePtr L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference); 

                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                
                PCall(L, 2, 1, errFunc);
                
                // The target type is given explicitly through typeof, and the cast matches it, so
                // the two must change together if the return type changes.
                var gen_ret = (table_stone_strengthen_state)translator.GetObject(L, errFunc + 1, typeof(table_stone_strengthen_state));
                LuaAPI.lua_settop(L, errFunc - 1);
                return gen_ret;
            }
        }
        
        //Func<System.Int32,table_tanlan_config>
        public table_tanlan_config __Gen_Delegate_Imp833(object p0,Int32 p1) 
        {
            // This follows the same sequence as the methods above; table_tianti_config is the only
            // type-specific part.
            lock ( luaEnv.luaEnvLock ) 
            {
                RealStatePtr L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference); 

                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                
                PCall(L, 2, 1, errFunc);
                
                // The read at errFunc + 1 assumes exactly one result was requested from PCall.
                var gen_ret = (table_tanlan_config)translator.GetObject(L, errFunc + 1, typeof(table_tanlan_config));
                LuaAPI.lua_settop(L, errFunc - 1);
                return gen_ret;
            }
        }
        
        //Func<List<table_tanlan_config>>
        public System.Collections.Generic.List<table_tanlan_config> __Gen_Delegate_Imp834(object p0) 
        {
            lock ( luaEnv.luaEnvLock ) 
            {
                RealStatePtr L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference); 

                var translator = luaEnv.translator;
                // Only p0 is pushed here, although the commented Func takes no parameters. The Lua
                // function therefore receives p0 as its first and only argument.
                translator.PushAny(L, p0);
                
                // One argument and one result; with errFunc = 5 the function is at 6, p0 at 7, and
                // the result is read from 6.
                PCall(L, 1, 1, errFunc);
                
                // The conversion targets List<table_tianti_config> as a whole.
                var gen_ret = (System.Collections.Generic.List<table_tanlan_config>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<table_tanlan_config>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return gen_ret;
            }
        }
        
        //Func<System.Int32,table_task>
        public table_task __Gen_Delegate_Imp835(object p0,Int32 p1) 
        {
            lock ( luaEnv.luaEnvLock ) 
            {
                RealStatePtr L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference); 

                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                
                // Two arguments, p0 then the Int32 key, and one expected result.
                PCall(L, 2, 1, errFunc);
                
                // The result is converted toward table_task; this read must come before
                // lua_settop.
                var gen_ret = (table_task)translator.GetObject(L, errFunc + 1, typeof(table_task));
                LuaAPI.lua_settop(L, errFunc - 1);
                return gen_ret;
            }
        }
        
        //Func<System.Object,HKTaskDefine.HKTaskType>
        public HKTaskDefine.HKTaskType __Gen_Delegate_Imp836(object p0) 
        {
            lock ( luaEnv.luaEnvLock ) 
            {
                RealStatePtr L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference); 

                var translator = luaEnv.translator;
                // Here System.Object is the first type in the commented Func, so p0 is that
                // parameter and the count stays at 1.
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, errFunc);
                
                // Enum results are read through the translator's typed Get overload with an out
                // parameter instead of GetObject plus a cast. This keeps gen_ret typed as
                // HKTaskDefine.HKTaskType.
                HKTaskDefine.HKTaskType gen_ret;translator.Get(L, errFunc + 1, out gen_ret);
                // The handler and the converted slot are both removed once gen_ret holds the
                // value.
                LuaAPI.lua_settop(L, errFunc - 1);
                return gen_ret;
            }
        }
        
        //Action<System.Object,HKTaskDefine.HKTaskType>
        public void __Gen_Delegate_Imp837(object p0, HKTaskDefine.HKTaskType p1) 
        {
            lock ( luaEnv.luaEnvLock ) 
            {
                RealStatePtr L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference); 

                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                // The enum is pushed through translator.Push rather than as a raw integer, so its
                // Lua form is whatever the translator produces for HKTaskDefine.HKTaskType.
                translator.Push(L, p1);
                
                // Zero results are requested because the delegate is an Action, so nothing is read
                // back afterwards.
                PCall(L, 2, 0, errFunc);
                
                
                
                // Even with no result, truncation is still needed to remove the handler slot at
                // errFunc and anything PCall left above it. With errFunc = 5 the stack goes back
                // to 4.
                LuaAPI.lua_settop(L, errFunc - 1);
                
            }
        }
        
        //Func<System.Object,HKTaskDefine.HKTargetType>
        public HKTaskDefine.HKTargetType __Gen_Delegate_Imp838(object p0) 
        {
            lock ( luaEnv.luaEnvLock ) 
            {
                RealStatePtr L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference); 

                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, errFunc);
                
                // As in __Gen_Delegate_Imp836, the typed Get overload fills gen_ret with
                // HKTaskDefine.HKTargetType.
                HKTaskDefine.HKTargetType gen_ret;translator.Get(L, errFunc + 1, out gen_ret);
                LuaAPI.lua_settop(L, errFunc - 1);
                return gen_ret;
            }
        }
        
        //Action<System.Object,HKTaskDefine.HKTargetType>
        public void __Gen_Delegate_Imp839(object p0, HKTaskDefine.HKTargetType p1) 
        {
            lock ( luaEnv.luaEnvLock ) 
            {
                RealStatePtr L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference); 

                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                // The second argument is an enum pushed through the translator, matching the read
                // side in __Gen_Delegate_Imp838.
                translator.Push(L, p1);
                
                // Two arguments and no results, then a truncation to errFunc - 1 just as in
                // __Gen_Delegate_Imp837.
                PCall(L, 2, 0, errFunc);
                
                
                
                LuaAPI.lua_settop(L, errFunc - 1);
                
            }
        }
        
        //Func<System.Object,HKUIDefine.WindowType>
        public HKUIDefine.WindowType __Gen_Delegate_Imp840(object p0) 
        {
            lock ( luaEnv.luaEnvLock ) 
            {
                RealStatePtr L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference); 

                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                // p0 is the commented System.Object parameter, so one argument and one result.
                PCall(L, 1, 1, errFunc);
                
                // The window-type enum is read with the typed Get overload, like the other
                // enum-returning methods here.
                HKUIDefine.WindowType gen_ret;translator.Get(L, errFunc + 1, out gen_ret);
                LuaAPI.lua_settop(L, errFunc - 1);
                return gen_ret;
            }
        }
        
        //Func<System.Int32,table_task_bjzc>
        public table_task_bjzc __Gen_Delegate_Imp841(object p0,Int32 p1) 
        {
            lock ( luaEnv.luaEnvLock ) 
            {
                RealStatePtr L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference); 

                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                
                // Two arguments and one result, matching the p0 and Int32 pushes.
                PCall(L, 2, 1, errFunc);
                
                // The result is converted toward table_task_bjzc before the stack is truncated.
                var gen_ret = (table_task_bjzc)translator.GetObject(L, errFunc + 1, typeof(table_task_bjzc));
                LuaAPI.lua_settop(L, errFunc - 1);
                return gen_ret;
            }
        }
        
        //Func<System.Int32,List<table_task_bjzc>>
        public System.Collections.Generic.List<table_task_bjzc> __Gen_Delegate_Imp842(object p0,Int32 p1) 
        {
            lock ( luaEnv.luaEnvLock ) 
            {
                RealStatePtr L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference); 

                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                
                PCall(L, 2, 1, errFunc);
                
                // The conversion targets List<table_task_bjzc> as a whole, not a single row.
                var gen_ret = (System.Collections.Generic.List<table_task_bjzc>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<table_task_bjzc>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return gen_ret;
            }
        }
        
        //Func<System.Int32,table_task_bjzc_client>
        public table_task_bjzc_client __Gen_Delegate_Imp843(object p0,Int32 p1) 
        {
            lock ( luaEnv.luaEnvLock ) 
            {
                RealStatePtr L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference); 

                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                
                // The count 2 covers p0 and p1; the single result is then found at errFunc + 1.
                PCall(L, 2, 1, errFunc);
                
                var gen_ret = (table_task_bjzc_client)translator.GetObject(L, errFunc + 1, typeof(table_task_bjzc_client));
                LuaAPI.lua_settop(L, errFunc - 1);
                return gen_ret;
            }
        }
        
        //Func<System.Int32,table_task_lxlz>
        public table_task_lxlz __Gen_Delegate_Imp844(object p0,Int32 p1) 
        {
            lock ( luaEnv.luaEnvLock ) 
            {
                RealStatePtr L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference); 

                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                
                PCall(L, 2, 1, errFunc);
                
                // Converted toward table_task_lxlz, then truncated in the next step.
                var gen_ret = (table_task_lxlz)translator.GetObject(L, errFunc + 1, typeof(table_task_lxlz));
                LuaAPI.lua_settop(L, errFunc - 1);
                return gen_ret;
            }
        }
        
        //Func<System.Int32,System.Int32,List<table_task_lxlz>>
        public System.Collections.Generic.List<table_task_lxlz> __Gen_Delegate_Imp845(object p0,Int32 p1,Int32 p2) 
        {
            lock ( luaEnv.luaEnvLock ) 
            {
                RealStatePtr L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference); 

                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                // p2 is pushed after p1, so the Lua function sees p1 as its second parameter and
                // p2 as its third.
                LuaAPI.xlua_pushinteger(L, p2);
                
                // Three arguments: p0, p1 and p2. With errFunc = 5 the function sits at 6, the
                // arguments at 7 to 9, and the result is read back from 6.
                PCall(L, 3, 1, errFunc);
                
                // The result is converted toward List<table_task_lxlz>.
                var gen_ret = (System.Collections.Generic.List<table_task_lxlz>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<table_task_lxlz>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return gen_ret;
            }
        }
        
        //Func<System.Int32,table_task_xuanshang>
        public table_task_xuanshang __Gen_Delegate_Imp846(object p0,Int32 p1) 
        {
            lock ( luaEnv.luaEnvLock ) 
            {
                RealStatePtr L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference); 

                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                
                PCall(L, 2, 1, errFunc);
                
                // Converted toward table_task_xuanshang; __Gen_Delegate_Imp850 returns the same
                // type but calls with p0 alone.
                var gen_ret = (table_task_xuanshang)translator.GetObject(L, errFunc + 1, typeof(table_task_xuanshang));
                LuaAPI.lua_settop(L, errFunc - 1);
                return gen_ret;
            }
        }
        
        //Func<System.Boolean,System.Int32>
        public Int32 __Gen_Delegate_Imp847(object p0,System.Boolean p1) 
        {
            lock ( luaEnv.luaEnvLock ) 
            {
                RealStatePtr L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference); 

                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                // The bool is pushed as a Lua boolean, with no translator involved.
                LuaAPI.lua_pushboolean(L, p1);
                
                // Two arguments and one result, matching the p0 and bool pushes.
                PCall(L, 2, 1, errFunc);
                
                // The integer result is read straight from the stack with xlua_tointeger. It is
                // taken before lua_settop removes it.
                var gen_ret = LuaAPI.xlua_tointeger(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return gen_ret;
            }
        }
        
        //Func<System.Int32,List<table_task_xuanshang>>
        public System.Collections.Generic.List<table_task_xuanshang> __Gen_Delegate_Imp848(object p0,Int32 p1) 
        {
            lock ( luaEnv.luaEnvLock ) 
            {
                RealStatePtr L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference); 

                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                
                PCall(L, 2, 1, errFunc);
                
                // The conversion targets List<table_task_xuanshang> as a whole.
                var gen_ret = (System.Collections.Generic.List<table_task_xuanshang>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<table_task_xuanshang>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return gen_ret;
            }
        }
        
        //Func<System.Int32,List<KeyValuePair<System.Int32,System.Int32>>>
        public System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<int,int>> __Gen_Delegate_Imp849(object p0,Int32 p1) 
        {
            lock ( luaEnv.luaEnvLock ) 
            {
                RealStatePtr L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference); 

                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                
                PCall(L, 2, 1, errFunc);
                
                // The nested type List<KeyValuePair<int,int>> is passed whole to GetObject, so the
                // conversion aims at that exact closed generic type.
                var gen_ret = (System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<int,int>>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<int,int>>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return gen_ret;
            }
        }
        
        //Func<System.Object,table_task_xuanshang>
        public table_task_xuanshang __Gen_Delegate_Imp850(object p0) 
        {
            lock ( luaEnv.luaEnvLock ) 
            {
                RealStatePtr L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference); 

                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                // Unlike __Gen_Delegate_Imp846, no integer key is pushed, so the Lua function
                // receives p0 as its only argument.
                PCall(L, 1, 1, errFunc);
                
                // The same table_task_xuanshang conversion as __Gen_Delegate_Imp846, read from
                // errFunc + 1.
                var gen_ret = (table_task_xuanshang)translator.GetObject(L, errFunc + 1, typeof(table_task_xuanshang));
                LuaAPI.lua_settop(L, errFunc - 1);
                return gen_ret;
            }
        }
        
        //Func<System.Int32,table_team_recharge>
        public table_team_recharge __Gen_Delegate_Imp851(object p0,Int32 p1) 
        {
            lock ( luaEnv.luaEnvLock ) 
            {
                RealStatePtr L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference); 

                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                
                PCall(L, 2, 1, errFunc);
                
                // Converted toward table_team_recharge before the stack is truncated.
                var gen_ret = (table_team_recharge)translator.GetObject(L, errFunc + 1, typeof(table_team_recharge));
                LuaAPI.lua_settop(L, errFunc - 1);
                return gen_ret;
            }
        }
        
        //Func<System.Int32,System.Int32,List<table_team_recharge>>
        public System.Collections.Generic.List<table_team_recharge> __Gen_Delegate_Imp852(object p0,Int32 p1,Int32 p2) 
        {
            lock ( luaEnv.luaEnvLock ) 
            {
                RealStatePtr L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference); 

                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                // The third push raises the argument count to 3, which the PCall below must match.
                LuaAPI.xlua_pushinteger(L, p2);
                
                // Three arguments and one result; the result replaces the function slot at errFunc
                // + 1.
                PCall(L, 3, 1, errFunc);
                
                var gen_ret = (System.Collections.Generic.List<table_team_recharge>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<table_team_recharge>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return gen_ret;
            }
        }
        
        //Func<System.Int32,System.Int32,System.Int32,List<table_team_recharge>>
        public System.Collections.Generic.List<table_team_recharge> __Gen_Delegate_Imp853(object p0,Int32 p1,Int32 p2,Int32 p3) 
        {
            lock ( luaEnv.luaEnvLock ) 
            {
                RealStatePtr L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference); 

                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);
                // p3 is the last push, making four arguments in the order p0, p1, p2, p3.
                LuaAPI.xlua_pushinteger(L, p3);
                
                // Four arguments: with errFunc = 5 the function sits at 6 and the arguments at 7
                // to 10. The single result is then read from 6.
                PCall(L, 4, 1, errFunc);
                
                // The result is converted toward List<table_team_recharge>, the same type as
                // __Gen_Delegate_Imp852, which takes one fewer integer.
                var gen_ret = (System.Collections.Generic.List<table_team_recharge>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<table_team_recharge>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return gen_ret;
            }
        }
        
        //Func<List<table_tianti_pick_scope>>
        public System.Collections.Generic.List<table_tianti_pick_scope> __Gen_Delegate_Imp854(object p0) 
        {
            lock ( luaEnv.luaEnvLock ) 
            {
                RealStatePtr L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference); 

                var translator = luaEnv.translator;
                // As with the other parameterless Func methods here, only p0 is passed to Lua.
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, errFunc);
                
                // The conversion targets List<table_tianti_pick_scope> as a whole.
                var gen_ret = (System.Collections.Generic.List<table_tianti_pick_scope>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<table_tianti_pick_scope>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return gen_ret;
            }
        }
        
        //Func<System.Int32,table_tianti_pick_scope>
        public table_tianti_pick_scope __Gen_Delegate_Imp855(object p0,Int32 p1) 
        {
            lock ( luaEnv.luaEnvLock ) 
            {
                RealStatePtr L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference); 

                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                
                // Two arguments and one result, as in the other keyed lookups.
                PCall(L, 2, 1, errFunc);
                
                // Converted toward table_tianti_pick_scope, the single-row partner of
                // __Gen_Delegate_Imp854.
                var gen_ret = (table_tianti_pick_scope)translator.GetObject(L, errFunc + 1, typeof(table_tianti_pick_scope));
                LuaAPI.lua_settop(L, errFunc - 1);
                return gen_ret;
            }
        }
        
        //Func<System.Int32,table_tianti_reward>
        public table_tianti_reward __Gen_Delegate_Imp856(object p0,Int32 p1) 
        {
            lock ( luaEnv.luaEnvLock ) 
            {
                RealStatePtr L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference); 

                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                
                PCall(L, 2, 1, errFunc);
                
                // The value is converted before lua_settop discards its slot.
                var gen_ret = (table_tianti_reward)translator.GetObject(L, errFunc + 1, typeof(table_tianti_reward));
                LuaAPI.lua_settop(L, errFunc - 1);
                return gen_ret;
            }
        }
        
        //Func<List<table_tianti_reward>>
        public System.Collections.Generic.List<table_tianti_reward> __Gen_Delegate_Imp857(object p0) 
        {
            lock ( luaEnv.luaEnvLock ) 
            {
                RealStatePtr L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference); 

                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                // p0 alone, so one argument and one result.
                PCall(L, 1, 1, errFunc);
                
                // Converted toward List<table_tianti_reward>, the list partner of
                // __Gen_Delegate_Imp856.
                var gen_ret = (System.Collections.Generic.List<table_tianti_reward>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<table_tianti_reward>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return gen_ret;
            }
        }
        
        //Func<List<table_tianti_reward_count>>
        public System.Collections.Generic.List<table_tianti_reward_count> __Gen_Delegate_Imp858(object p0) 
        {
            lock ( luaEnv.luaEnvLock ) 
            {
                RealStatePtr L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference); 

                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, errFunc);
                
                // The conversion targets List<table_tianti_reward_count> as a whole.
                var gen_ret = (System.Collections.Generic.List<table_tianti_reward_count>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<table_tianti_reward_count>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return gen_ret;
            }
        }
        
        //Func<System.Int32,table_tianti_reward_count>
        public table_tianti_reward_count __Gen_Delegate_Imp859(object p0,Int32 p1) 
        {
            lock ( luaEnv.luaEnvLock ) 
            {
                RealStatePtr L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference); 

                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                
                PCall(L, 2, 1, errFunc);
                
                // Converted toward table_tianti_reward_count, the keyed partner of
                // __Gen_Delegate_Imp858.
                var gen_ret = (table_tianti_reward_count)translator.GetObject(L, errFunc + 1, typeof(table_tianti_reward_count));
                LuaAPI.lua_settop(L, errFunc - 1);
                return gen_ret;
            }
        }
        
        //Func<List<table_tianti_reward_daily>>
        public System.Collections.Generic.List<table_tianti_reward_daily> __Gen_Delegate_Imp860(object p0) 
        {
            lock ( luaEnv.luaEnvLock ) 
            {
                RealStatePtr L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference); 

                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                // One argument, p0, and one result read from errFunc + 1.
                PCall(L, 1, 1, errFunc);
                
                var gen_ret = (System.Collections.Generic.List<table_tianti_reward_daily>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<table_tianti_reward_daily>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return gen_ret;
            }
        }
        
        //Func<System.Int32,table_tianti_reward_daily>
        public table_tianti_reward_daily __Gen_Delegate_Imp861(object p0,Int32 p1) 
        {
            lock ( luaEnv.luaEnvLock ) 
            {
                RealStatePtr L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference); 

                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                
                PCall(L, 2, 1, errFunc);
                
                // Converted toward table_tianti_reward_daily before the handler and result are
                // dropped.
                var gen_ret = (table_tianti_reward_daily)translator.GetObject(L, errFunc + 1, typeof(table_tianti_reward_daily));
                LuaAPI.lua_settop(L, errFunc - 1);
                return gen_ret;
            }
        }
        
        //Func<List<table_tianti_reward_rank>>
        public System.Collections.Generic.List<table_tianti_reward_rank> __Gen_Delegate_Imp862(object p0) 
        {
            lock ( luaEnv.luaEnvLock ) 
            {
                RealStatePtr L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference); 

                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                // This is the last method here and follows the same sequence: p0 alone, one
                // result.
                PCall(L, 1, 1, errFunc);
                
                // The conversion targets List<table_tianti_reward_rank>; gen_ret holds it before
                // the stack is cut back to errFunc - 1.
                var gen_ret = (System.Collections.Generic.List<table_tianti_reward_rank>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<table_tianti_reward_rank>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return gen_ret;
            }
        }
    }
}
