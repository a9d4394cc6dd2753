/*
 * Forwards typed C# calls to the one Lua function that this bridge holds, and converts the single
 * value it returns into the method's declared C# return type. Every method runs the same sequence
 * under the environment's lock. It prepares a protected call, then pushes the object argument and
 * any integer or HKCustomDefine.数值成长系统 arguments. It runs PCall, asking for exactly one result,
 * and reads that result from the slot just above the error handler. Last, it trims the stack back
 * to the height it had before the call. The methods share luaEnv, its raw state and translator,
 * errorFuncRef and luaReference, so all of them invoke the same Lua function with the same error
 * handler.
 */
using System.Collections.Generic;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

using GameCoreLib;

namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        
        /// <summary>
        /// Calls the Lua function with p0 and two integers and returns the result as
        /// table_soul_weapon. The methods below repeat these steps with different argument lists
        /// and return types, so the reasons for each step are given once, here.
        /// </summary>
        public table_soul_weapon __Gen_Delegate_Imp794(object p0, int p1, int p2)
        {
            // luaEnvLock guards the shared raw Lua state. The pushes, the call and the final
            // settop must not interleave with another thread that uses the same state, or the
            // index arithmetic based on errFunc would point at the wrong slots.
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                // pcall_prepare places the handler named by errorFuncRef and then the function
                // named by luaReference on the stack, and returns the handler's index. Example:
                // with 4 values already on the stack, the handler lands at 5, the function at 6,
                // and errFunc is 5.
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                // PushAny picks its conversion from p0's runtime type because p0 is declared as
                // object. Arguments must follow the function and go in parameter order, since the
                // Lua function receives them by position.
                translator.PushAny(L, p0); 
                LuaAPI.xlua_pushinteger(L, p1); 
                LuaAPI.xlua_pushinteger(L, p2); 
                // The argument count 3 must equal the number of pushes above. A result count of 1
                // makes the call leave exactly one value where the function was. In the example,
                // the arguments sit at 7 to 9, and after the call the single result is at 6.
                PCall(L, 3, 1, errFunc);
                
                // errFunc + 1 is the old function slot, which now holds the returned value.
                // GetObject converts it toward table_soul_weapon, and the explicit cast gives it
                // that static type for the caller.
                table_soul_weapon __gen_ret = (table_soul_weapon)translator.GetObject(L, errFunc + 1, typeof(table_soul_weapon));
                // Setting the top to errFunc - 1 drops both the handler and the result, which
                // restores the height from before pcall_prepare (4 in the example). The result
                // must be read before this line, because the slot is no longer on the stack
                // afterwards.
                LuaAPI.lua_settop(L, errFunc-1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Same sequence as the method above with the same return type, but the middle argument is
        /// the HKCustomDefine.数值成长系统 value instead of an int.
        /// </summary>
        public table_soul_weapon __Gen_Delegate_Imp795(object p0, HKCustomDefine.数值成长系统 p1, int p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0); 
                // This value goes through the translator's typed Push instead of xlua_pushinteger,
                // so Lua receives whatever representation the translator gives that type.
                translator.Push(L, p1); 
                LuaAPI.xlua_pushinteger(L, p2); 
                // Three pushes (the object, the HKCustomDefine.数值成长系统 value and the integer) match
                // the count 3. Adding or removing a parameter means changing both the pushes and
                // this number.
                PCall(L, 3, 1, errFunc);
                
                table_soul_weapon __gen_ret = (table_soul_weapon)translator.GetObject(L, errFunc + 1, typeof(table_soul_weapon));
                LuaAPI.lua_settop(L, errFunc-1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Takes the same first two arguments as the method above but returns a plain int instead
        /// of a translated object.
        /// </summary>
        public int __Gen_Delegate_Imp796(object p0, HKCustomDefine.数值成长系统 p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0); 
                translator.Push(L, p1); 
                // Two arguments and one result. In the four-value example, the handler is at 5,
                // the function at 6, p0 at 7 and p1 at 8, and the result replaces the function at
                // 6.
                PCall(L, 2, 1, errFunc);
                
                    // The integer result is read straight off the Lua stack with xlua_tointeger,
                    // so neither the translator nor a cast is involved.
                    int __gen_ret = LuaAPI.xlua_tointeger(L, errFunc + 1);
                // The value was copied into a local above because lua_settop discards the slot it
                // came from.
                LuaAPI.lua_settop(L, errFunc-1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Passes p0 and one integer and converts the single result to table_sprite_info.
        /// </summary>
        public table_sprite_info __Gen_Delegate_Imp797(object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0); 
                LuaAPI.xlua_pushinteger(L, p1); 
                // Two pushes, so the count is 2. The result again lands at errFunc + 1 whatever
                // the argument count, because it replaces the function slot and not an argument
                // slot.
                PCall(L, 2, 1, errFunc);
                
                table_sprite_info __gen_ret = (table_sprite_info)translator.GetObject(L, errFunc + 1, typeof(table_sprite_info));
                LuaAPI.lua_settop(L, errFunc-1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Pushes only p0, so the call passes a count of 1. The result is converted to a whole
        /// List&lt;table_stronger_reward&gt; in one step.
        /// </summary>
        public System.Collections.Generic.List<table_stronger_reward> __Gen_Delegate_Imp798(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0); 
                PCall(L, 1, 1, errFunc);
                
                // GetObject is asked for the list type itself, so the translator must turn the one
                // Lua value into that list. The elements are not read one by one here.
                System.Collections.Generic.List<table_stronger_reward> __gen_ret = (System.Collections.Generic.List<table_stronger_reward>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<table_stronger_reward>));
                LuaAPI.lua_settop(L, errFunc-1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Passes p0 and one integer and converts the result to a single table_stronger_reward, not
        /// the list returned by the method above.
        /// </summary>
        public table_stronger_reward __Gen_Delegate_Imp799(object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0); 
                LuaAPI.xlua_pushinteger(L, p1); 
                // With one integer after p0, the count is 2. In the example, the stack holds 8
                // values just before the call and 6 just after it.
                PCall(L, 2, 1, errFunc);
                
                table_stronger_reward __gen_ret = (table_stronger_reward)translator.GetObject(L, errFunc + 1, typeof(table_stronger_reward));
                LuaAPI.lua_settop(L, errFunc-1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Passes p0 and one integer and returns one table_super_exchange.
        /// </summary>
        public table_super_exchange __Gen_Delegate_Imp800(object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0); 
                LuaAPI.xlua_pushinteger(L, p1); 
                PCall(L, 2, 1, errFunc);
                
                table_super_exchange __gen_ret = (table_super_exchange)translator.GetObject(L, errFunc + 1, typeof(table_super_exchange));
                LuaAPI.lua_settop(L, errFunc-1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Passes p0 and two integers and returns a List&lt;table_super_exchange&gt;.
        /// </summary>
        public System.Collections.Generic.List<table_super_exchange> __Gen_Delegate_Imp801(object p0, int p1, int p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0); 
                LuaAPI.xlua_pushinteger(L, p1); 
                LuaAPI.xlua_pushinteger(L, p2); 
                // Three pushes, so the count is 3. p1 and p2 reach the Lua function as its second
                // and third arguments, in that order.
                PCall(L, 3, 1, errFunc);
                
                System.Collections.Generic.List<table_super_exchange> __gen_ret = (System.Collections.Generic.List<table_super_exchange>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<table_super_exchange>));
                LuaAPI.lua_settop(L, errFunc-1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Pushes the same three arguments as the method above. Only the type requested from
        /// GetObject differs, so here the Lua result must convert to a single table_super_exchange.
        /// </summary>
        public table_super_exchange __Gen_Delegate_Imp802(object p0, int p1, int p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0); 
                LuaAPI.xlua_pushinteger(L, p1); 
                LuaAPI.xlua_pushinteger(L, p2); 
                PCall(L, 3, 1, errFunc);
                
                // If the Lua value does not match the requested type, the outcome depends on
                // GetObject and the cast. The stack trim below still runs only if this line
                // completes.
                table_super_exchange __gen_ret = (table_super_exchange)translator.GetObject(L, errFunc + 1, typeof(table_super_exchange));
                LuaAPI.lua_settop(L, errFunc-1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Passes p0 and one integer and returns one table_super_exchange_hefu.
        /// </summary>
        public table_super_exchange_hefu __Gen_Delegate_Imp803(object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0); 
                LuaAPI.xlua_pushinteger(L, p1); 
                PCall(L, 2, 1, errFunc);
                
                table_super_exchange_hefu __gen_ret = (table_super_exchange_hefu)translator.GetObject(L, errFunc + 1, typeof(table_super_exchange_hefu));
                LuaAPI.lua_settop(L, errFunc-1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Passes p0 and two integers and returns a List&lt;table_super_exchange_hefu&gt;, the list
        /// counterpart of the method that follows.
        /// </summary>
        public System.Collections.Generic.List<table_super_exchange_hefu> __Gen_Delegate_Imp804(object p0, int p1, int p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0); 
                LuaAPI.xlua_pushinteger(L, p1); 
                LuaAPI.xlua_pushinteger(L, p2); 
                PCall(L, 3, 1, errFunc);
                
                System.Collections.Generic.List<table_super_exchange_hefu> __gen_ret = (System.Collections.Generic.List<table_super_exchange_hefu>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<table_super_exchange_hefu>));
                LuaAPI.lua_settop(L, errFunc-1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Same three pushes as the list method above, with the result converted to a single
        /// table_super_exchange_hefu.
        /// </summary>
        public table_super_exchange_hefu __Gen_Delegate_Imp805(object p0, int p1, int p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0); 
                LuaAPI.xlua_pushinteger(L, p1); 
                LuaAPI.xlua_pushinteger(L, p2); 
                PCall(L, 3, 1, errFunc);
                
                table_super_exchange_hefu __gen_ret = (table_super_exchange_hefu)translator.GetObject(L, errFunc + 1, typeof(table_super_exchange_hefu));
                LuaAPI.lua_settop(L, errFunc-1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Passes p0 and one integer and returns one table_super_rights.
        /// </summary>
        public table_super_rights __Gen_Delegate_Imp806(object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0); 
                LuaAPI.xlua_pushinteger(L, p1); 
                // Count 2 for p0 and p1. The result count stays 1 in every method here, because
                // each returns exactly one C# value.
                PCall(L, 2, 1, errFunc);
                
                table_super_rights __gen_ret = (table_super_rights)translator.GetObject(L, errFunc + 1, typeof(table_super_rights));
                LuaAPI.lua_settop(L, errFunc-1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Pushes only p0 and converts the result to HKWealRewardItemData.
        /// </summary>
        public HKWealRewardItemData __Gen_Delegate_Imp807(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0); 
                // With a single argument, the example stack is handler at 5, function at 6 and p0
                // at 7, and the result takes slot 6.
                PCall(L, 1, 1, errFunc);
                
                HKWealRewardItemData __gen_ret = (HKWealRewardItemData)translator.GetObject(L, errFunc + 1, typeof(HKWealRewardItemData));
                LuaAPI.lua_settop(L, errFunc-1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Pushes only p0 and returns a List&lt;TequanSpecialItem&gt;.
        /// </summary>
        public System.Collections.Generic.List<TequanSpecialItem> __Gen_Delegate_Imp808(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0); 
                PCall(L, 1, 1, errFunc);
                
                System.Collections.Generic.List<TequanSpecialItem> __gen_ret = (System.Collections.Generic.List<TequanSpecialItem>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<TequanSpecialItem>));
                LuaAPI.lua_settop(L, errFunc-1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Pushes only p0 and converts the result to HKRechargeFirstPosition.
        /// </summary>
        public HKRechargeFirstPosition __Gen_Delegate_Imp809(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0); 
                PCall(L, 1, 1, errFunc);
                
                HKRechargeFirstPosition __gen_ret = (HKRechargeFirstPosition)translator.GetObject(L, errFunc + 1, typeof(HKRechargeFirstPosition));
                LuaAPI.lua_settop(L, errFunc-1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Pushes only p0 and returns a List&lt;table_super_rights_return&gt;.
        /// </summary>
        public System.Collections.Generic.List<table_super_rights_return> __Gen_Delegate_Imp810(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0); 
                PCall(L, 1, 1, errFunc);
                
                System.Collections.Generic.List<table_super_rights_return> __gen_ret = (System.Collections.Generic.List<table_super_rights_return>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<table_super_rights_return>));
                LuaAPI.lua_settop(L, errFunc-1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Pushes only p0 and returns a List&lt;table_syzd_config&gt;.
        /// </summary>
        public System.Collections.Generic.List<table_syzd_config> __Gen_Delegate_Imp811(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0); 
                PCall(L, 1, 1, errFunc);
                
                System.Collections.Generic.List<table_syzd_config> __gen_ret = (System.Collections.Generic.List<table_syzd_config>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<table_syzd_config>));
                LuaAPI.lua_settop(L, errFunc-1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Passes p0 and two integers and returns one table_syzd_config.
        /// </summary>
        public table_syzd_config __Gen_Delegate_Imp812(object p0, int p1, int p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0); 
                LuaAPI.xlua_pushinteger(L, p1); 
                LuaAPI.xlua_pushinteger(L, p2); 
                // Count 3 covers p0, p1 and p2. Passing a smaller count would make Lua treat the
                // last arguments as part of the function being called.
                PCall(L, 3, 1, errFunc);
                
                table_syzd_config __gen_ret = (table_syzd_config)translator.GetObject(L, errFunc + 1, typeof(table_syzd_config));
                LuaAPI.lua_settop(L, errFunc-1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Passes p0 and one integer and returns a List&lt;table_syzd_config&gt;. Together with the
        /// two methods above, this gives no-argument, one-integer and two-integer forms that share
        /// one element type.
        /// </summary>
        public System.Collections.Generic.List<table_syzd_config> __Gen_Delegate_Imp813(object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0); 
                LuaAPI.xlua_pushinteger(L, p1); 
                PCall(L, 2, 1, errFunc);
                
                System.Collections.Generic.List<table_syzd_config> __gen_ret = (System.Collections.Generic.List<table_syzd_config>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<table_syzd_config>));
                LuaAPI.lua_settop(L, errFunc-1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Pushes only p0 and returns a List&lt;table_syzd_reward&gt;.
        /// </summary>
        public System.Collections.Generic.List<table_syzd_reward> __Gen_Delegate_Imp814(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0); 
                PCall(L, 1, 1, errFunc);
                
                System.Collections.Generic.List<table_syzd_reward> __gen_ret = (System.Collections.Generic.List<table_syzd_reward>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<table_syzd_reward>));
                LuaAPI.lua_settop(L, errFunc-1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Passes p0 and two integers and returns one table_syzd_reward.
        /// </summary>
        public table_syzd_reward __Gen_Delegate_Imp815(object p0, int p1, int p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0); 
                LuaAPI.xlua_pushinteger(L, p1); 
                LuaAPI.xlua_pushinteger(L, p2); 
                PCall(L, 3, 1, errFunc);
                
                table_syzd_reward __gen_ret = (table_syzd_reward)translator.GetObject(L, errFunc + 1, typeof(table_syzd_reward));
                LuaAPI.lua_settop(L, errFunc-1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Passes p0 and one integer and returns a List&lt;table_syzd_reward&gt;.
        /// </summary>
        public System.Collections.Generic.List<table_syzd_reward> __Gen_Delegate_Imp816(object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0); 
                LuaAPI.xlua_pushinteger(L, p1); 
                PCall(L, 2, 1, errFunc);
                
                System.Collections.Generic.List<table_syzd_reward> __gen_ret = (System.Collections.Generic.List<table_syzd_reward>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<table_syzd_reward>));
                LuaAPI.lua_settop(L, errFunc-1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Pushes only p0 and returns a List&lt;table_syzd_reward_rank&gt;.
        /// </summary>
        public System.Collections.Generic.List<table_syzd_reward_rank> __Gen_Delegate_Imp817(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0); 
                PCall(L, 1, 1, errFunc);
                
                System.Collections.Generic.List<table_syzd_reward_rank> __gen_ret = (System.Collections.Generic.List<table_syzd_reward_rank>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<table_syzd_reward_rank>));
                LuaAPI.lua_settop(L, errFunc-1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Passes p0 and two integers and returns one table_syzd_reward_rank.
        /// </summary>
        public table_syzd_reward_rank __Gen_Delegate_Imp818(object p0, int p1, int p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0); 
                LuaAPI.xlua_pushinteger(L, p1); 
                LuaAPI.xlua_pushinteger(L, p2); 
                PCall(L, 3, 1, errFunc);
                
                table_syzd_reward_rank __gen_ret = (table_syzd_reward_rank)translator.GetObject(L, errFunc + 1, typeof(table_syzd_reward_rank));
                LuaAPI.lua_settop(L, errFunc-1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Passes p0 and one integer and returns a List&lt;table_syzd_reward_rank&gt;.
        /// </summary>
        public System.Collections.Generic.List<table_syzd_reward_rank> __Gen_Delegate_Imp819(object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0); 
                LuaAPI.xlua_pushinteger(L, p1); 
                PCall(L, 2, 1, errFunc);
                
                System.Collections.Generic.List<table_syzd_reward_rank> __gen_ret = (System.Collections.Generic.List<table_syzd_reward_rank>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<table_syzd_reward_rank>));
                LuaAPI.lua_settop(L, errFunc-1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Pushes only p0 and returns a List&lt;table_syzd_reward_score&gt;.
        /// </summary>
        public System.Collections.Generic.List<table_syzd_reward_score> __Gen_Delegate_Imp820(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0); 
                PCall(L, 1, 1, errFunc);
                
                System.Collections.Generic.List<table_syzd_reward_score> __gen_ret = (System.Collections.Generic.List<table_syzd_reward_score>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<table_syzd_reward_score>));
                LuaAPI.lua_settop(L, errFunc-1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Passes p0 and two integers and returns one table_syzd_reward_score.
        /// </summary>
        public table_syzd_reward_score __Gen_Delegate_Imp821(object p0, int p1, int p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0); 
                LuaAPI.xlua_pushinteger(L, p1); 
                LuaAPI.xlua_pushinteger(L, p2); 
                PCall(L, 3, 1, errFunc);
                
                table_syzd_reward_score __gen_ret = (table_syzd_reward_score)translator.GetObject(L, errFunc + 1, typeof(table_syzd_reward_score));
                LuaAPI.lua_settop(L, errFunc-1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Passes p0 and one integer and returns a List&lt;table_syzd_reward_score&gt;.
        /// </summary>
        public System.Collections.Generic.List<table_syzd_reward_score> __Gen_Delegate_Imp822(object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0); 
                LuaAPI.xlua_pushinteger(L, p1); 
                PCall(L, 2, 1, errFunc);
                
                System.Collections.Generic.List<table_syzd_reward_score> __gen_ret = (System.Collections.Generic.List<table_syzd_reward_score>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<table_syzd_reward_score>));
                LuaAPI.lua_settop(L, errFunc-1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Passes p0 and one integer and returns one table_syzz_config.
        /// </summary>
        public table_syzz_config __Gen_Delegate_Imp823(object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0); 
                LuaAPI.xlua_pushinteger(L, p1); 
                PCall(L, 2, 1, errFunc);
                
                table_syzz_config __gen_ret = (table_syzz_config)translator.GetObject(L, errFunc + 1, typeof(table_syzz_config));
                LuaAPI.lua_settop(L, errFunc-1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Passes p0 and one integer and returns one table_stars_strengthen_add.
        /// </summary>
        public table_stars_strengthen_add __Gen_Delegate_Imp824(object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0); 
                LuaAPI.xlua_pushinteger(L, p1); 
                PCall(L, 2, 1, errFunc);
                
                table_stars_strengthen_add __gen_ret = (table_stars_strengthen_add)translator.GetObject(L, errFunc + 1, typeof(table_stars_strengthen_add));
                LuaAPI.lua_settop(L, errFunc-1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Passes p0 and one integer and returns GameCoreLib.table_stars_strengthen_count, written
        /// here with its namespace, which the using directive for GameCoreLib makes optional.
        /// </summary>
        public GameCoreLib.table_stars_strengthen_count __Gen_Delegate_Imp825(object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0); 
                LuaAPI.xlua_pushinteger(L, p1); 
                PCall(L, 2, 1, errFunc);
                
                GameCoreLib.table_stars_strengthen_count __gen_ret = (GameCoreLib.table_stars_strengthen_count)translator.GetObject(L, errFunc + 1, typeof(GameCoreLib.table_stars_strengthen_count));
                LuaAPI.lua_settop(L, errFunc-1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Passes p0 and two integers and returns one GameCoreLib.table_stars_strengthen_model.
        /// </summary>
        public GameCoreLib.table_stars_strengthen_model __Gen_Delegate_Imp826(object p0, int p1, int p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0); 
                LuaAPI.xlua_pushinteger(L, p1); 
                LuaAPI.xlua_pushinteger(L, p2); 
                // Count 3 for the object and both integers. In the example, the stack peaks at 9
                // values before the call and returns to 4 after the trim.
                PCall(L, 3, 1, errFunc);
                
                GameCoreLib.table_stars_strengthen_model __gen_ret = (GameCoreLib.table_stars_strengthen_model)translator.GetObject(L, errFunc + 1, typeof(GameCoreLib.table_stars_strengthen_model));
                LuaAPI.lua_settop(L, errFunc-1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Passes p0 and one integer and returns one table_weapon_3d_show.
        /// </summary>
        public table_weapon_3d_show __Gen_Delegate_Imp827(object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0); 
                LuaAPI.xlua_pushinteger(L, p1); 
                // Two pushes, so the count is 2. As in every method here, the pushes, the call and
                // the read all happen inside the same lock.
                PCall(L, 2, 1, errFunc);
                
                table_weapon_3d_show __gen_ret = (table_weapon_3d_show)translator.GetObject(L, errFunc + 1, typeof(table_weapon_3d_show));
                // Trimming to errFunc - 1 leaves the stack exactly as the caller found it, so
                // repeated calls through this bridge do not accumulate values.
                LuaAPI.lua_settop(L, errFunc-1);
                return __gen_ret;
            }
        }
        
        
    }
}
