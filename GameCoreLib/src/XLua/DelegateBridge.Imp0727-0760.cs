/*
 * Forwards C# delegate calls to a referenced Lua function, with one method per delegate signature,
 * and returns the single value Lua gives back. Every method holds the environment's lock and
 * follows the same order. It prepares the protected call, pushes the object argument through the
 * translator, pushes any int arguments as Lua integers, and calls with a fixed argument count and
 * one requested result. It then converts the result slot to the declared C# type and truncates the
 * Lua stack to its height before the call. The methods share only the environment's raw state,
 * translator, error-handler reference and function reference, and none keeps state of its own
 * between calls.
 */
using LuaAPI = XLua.LuaDLL.Lua;
using System.Collections.Generic;


namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        /// <summary>
        /// Passes p0 and three ints to the referenced Lua function and returns its single result as
        /// table_recharge_shop_gift_items. This is the only method here with four arguments.
        /// </summary>
        public table_recharge_shop_gift_items __Gen_Delegate_Imp727(object p0, int p1, int p2, int p3)
        {
            // The push, call, read and pop steps all run under luaEnvLock because every call
            // shares one Lua stack. Another thread pushing in between would shift the indices this
            // method reads from.
            lock (luaEnv.luaEnvLock)
            {
            var _L = luaEnv.rawL;
            var translator = luaEnv.translator;
            // The returned index is the error-handler slot and is the base for every later index.
            // The function sits one slot above it, and after the call the single result takes the
            // function's place at __gen_error + 1. With an empty stack, the handler lands at 1,
            // the function at 2 and the arguments at 3 to 6, and the result then appears at 2.
            int __gen_error = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
            
        // p0 is typed object, so it goes through the translator's general push, while the ints use
        // the direct integer push. Lua receives arguments by position, so this push order must
        // match the Lua function's parameter order.
        translator.PushAny(_L, p0);
        
        LuaAPI.xlua_pushinteger(_L, p1);
        
        LuaAPI.xlua_pushinteger(_L, p2);
        
        LuaAPI.xlua_pushinteger(_L, p3);
        
            
            // The 4 must equal the number of values pushed above. The 1 is the number of results
            // requested, which is why exactly one slot is read afterwards.
            int __gen_op_ret = PCall(_L, 4, 1, __gen_error);
            
            // The value is converted into a C# local before the stack is cut back, because the
            // next step discards the slot at __gen_error + 1.
            table_recharge_shop_gift_items __gen_ret = (table_recharge_shop_gift_items)translator.GetObject(_L, __gen_error + 1, typeof(table_recharge_shop_gift_items));
            // Setting the top to __gen_error - 1 removes the handler slot, the result and anything
            // above them. In the example above the top goes back to 0, the height before this
            // call.
            LuaAPI.lua_settop(_L, __gen_error - 1);
            return __gen_ret;
            }
        }
        
        /// <summary>
        /// Same sequence with one object and one int, returning table_recharge_yiyuan.
        /// </summary>
        public table_recharge_yiyuan __Gen_Delegate_Imp728(object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
            var _L = luaEnv.rawL;
            var translator = luaEnv.translator;
            int __gen_error = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
            
        translator.PushAny(_L, p0);
        
        LuaAPI.xlua_pushinteger(_L, p1);
        
            
            // With the handler at index h, the function is at h + 1 and the two arguments at h + 2
            // and h + 3. Declaring 2 makes Lua take exactly those two values as arguments.
            int __gen_op_ret = PCall(_L, 2, 1, __gen_error);
            
            table_recharge_yiyuan __gen_ret = (table_recharge_yiyuan)translator.GetObject(_L, __gen_error + 1, typeof(table_recharge_yiyuan));
            LuaAPI.lua_settop(_L, __gen_error - 1);
            return __gen_ret;
            }
        }
        
        /// <summary>
        /// Same return type as the method above, with a second int. The ints reach Lua as p1 then
        /// p2, so swapping the pushes would swap what the Lua side receives in each parameter.
        /// </summary>
        public table_recharge_yiyuan __Gen_Delegate_Imp729(object p0, int p1, int p2)
        {
            lock (luaEnv.luaEnvLock)
            {
            var _L = luaEnv.rawL;
            var translator = luaEnv.translator;
            int __gen_error = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
            
        translator.PushAny(_L, p0);
        
        LuaAPI.xlua_pushinteger(_L, p1);
        
        LuaAPI.xlua_pushinteger(_L, p2);
        
            
            // The count grows to 3 because three values are pushed, and it must be kept in step
            // with the pushes if a parameter is added or removed.
            int __gen_op_ret = PCall(_L, 3, 1, __gen_error);
            
            table_recharge_yiyuan __gen_ret = (table_recharge_yiyuan)translator.GetObject(_L, __gen_error + 1, typeof(table_recharge_yiyuan));
            LuaAPI.lua_settop(_L, __gen_error - 1);
            return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two-argument form returning table_resource_recover. The explicit cast requires the
        /// object from GetObject to be assignable to that type, and an incompatible object makes
        /// the cast throw InvalidCastException. The lock statement still releases luaEnvLock when
        /// that happens.
        /// </summary>
        public table_resource_recover __Gen_Delegate_Imp730(object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
            var _L = luaEnv.rawL;
            var translator = luaEnv.translator;
            int __gen_error = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
            
        translator.PushAny(_L, p0);
        
        LuaAPI.xlua_pushinteger(_L, p1);
        
            
            int __gen_op_ret = PCall(_L, 2, 1, __gen_error);
            
            table_resource_recover __gen_ret = (table_resource_recover)translator.GetObject(_L, __gen_error + 1, typeof(table_resource_recover));
            LuaAPI.lua_settop(_L, __gen_error - 1);
            return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns List&lt;table_ronglu_model&gt;. The result slot is requested as that generic
        /// list type, so the translator's GetObject decides how the Lua value becomes the list.
        /// </summary>
        public System.Collections.Generic.List<table_ronglu_model> __Gen_Delegate_Imp731(object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
            var _L = luaEnv.rawL;
            var translator = luaEnv.translator;
            int __gen_error = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
            
        translator.PushAny(_L, p0);
        
        LuaAPI.xlua_pushinteger(_L, p1);
        
            
            int __gen_op_ret = PCall(_L, 2, 1, __gen_error);
            
            // If GetObject returns null, casting it to the list type yields null, and that null is
            // what the caller receives.
            System.Collections.Generic.List<table_ronglu_model> __gen_ret = (System.Collections.Generic.List<table_ronglu_model>)translator.GetObject(_L, __gen_error + 1, typeof(System.Collections.Generic.List<table_ronglu_model>));
            LuaAPI.lua_settop(_L, __gen_error - 1);
            return __gen_ret;
            }
        }
        
        /// <summary>
        /// Object and one int in, table_room_monster_up out, using the same lock, prepare, push,
        /// call, read and truncate order as its neighbours.
        /// </summary>
        public table_room_monster_up __Gen_Delegate_Imp732(object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
            var _L = luaEnv.rawL;
            var translator = luaEnv.translator;
            int __gen_error = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
            
        translator.PushAny(_L, p0);
        
        LuaAPI.xlua_pushinteger(_L, p1);
        
            
            int __gen_op_ret = PCall(_L, 2, 1, __gen_error);
            
            table_room_monster_up __gen_ret = (table_room_monster_up)translator.GetObject(_L, __gen_error + 1, typeof(table_room_monster_up));
            LuaAPI.lua_settop(_L, __gen_error - 1);
            return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two-argument table_room_task form. The method after it takes an extra int, and each
        /// delegate signature gets its own method because the push sequence and argument count are
        /// fixed per signature.
        /// </summary>
        public table_room_task __Gen_Delegate_Imp733(object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
            var _L = luaEnv.rawL;
            var translator = luaEnv.translator;
            int __gen_error = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
            
        translator.PushAny(_L, p0);
        
        LuaAPI.xlua_pushinteger(_L, p1);
        
            
            int __gen_op_ret = PCall(_L, 2, 1, __gen_error);
            
            table_room_task __gen_ret = (table_room_task)translator.GetObject(_L, __gen_error + 1, typeof(table_room_task));
            LuaAPI.lua_settop(_L, __gen_error - 1);
            return __gen_ret;
            }
        }
        
        /// <summary>
        /// Three-argument table_room_task form.
        /// </summary>
        public table_room_task __Gen_Delegate_Imp734(object p0, int p1, int p2)
        {
            lock (luaEnv.luaEnvLock)
            {
            var _L = luaEnv.rawL;
            var translator = luaEnv.translator;
            int __gen_error = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
            
        translator.PushAny(_L, p0);
        
        LuaAPI.xlua_pushinteger(_L, p1);
        
        LuaAPI.xlua_pushinteger(_L, p2);
        
            
            // The 3 counts p0, p1 and p2. If the handler is at index 4, the function is at 5, the
            // arguments occupy 6 to 8, and the result comes back at 5 before the top is set to 3.
            int __gen_op_ret = PCall(_L, 3, 1, __gen_error);
            
            table_room_task __gen_ret = (table_room_task)translator.GetObject(_L, __gen_error + 1, typeof(table_room_task));
            LuaAPI.lua_settop(_L, __gen_error - 1);
            return __gen_ret;
            }
        }
        
        /// <summary>
        /// table_room_task_reward with two ints. It differs from the following method only in the
        /// extra integer push and the count 3 instead of 2.
        /// </summary>
        public table_room_task_reward __Gen_Delegate_Imp735(object p0, int p1, int p2)
        {
            lock (luaEnv.luaEnvLock)
            {
            var _L = luaEnv.rawL;
            var translator = luaEnv.translator;
            int __gen_error = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
            
        translator.PushAny(_L, p0);
        
        LuaAPI.xlua_pushinteger(_L, p1);
        
        LuaAPI.xlua_pushinteger(_L, p2);
        
            
            int __gen_op_ret = PCall(_L, 3, 1, __gen_error);
            
            table_room_task_reward __gen_ret = (table_room_task_reward)translator.GetObject(_L, __gen_error + 1, typeof(table_room_task_reward));
            LuaAPI.lua_settop(_L, __gen_error - 1);
            return __gen_ret;
            }
        }
        
        /// <summary>
        /// table_room_task_reward with one int.
        /// </summary>
        public table_room_task_reward __Gen_Delegate_Imp736(object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
            var _L = luaEnv.rawL;
            var translator = luaEnv.translator;
            int __gen_error = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
            
        translator.PushAny(_L, p0);
        
        LuaAPI.xlua_pushinteger(_L, p1);
        
            
            int __gen_op_ret = PCall(_L, 2, 1, __gen_error);
            
            // The read is at __gen_error + 1 rather than at the stack top, so the index stays the
            // same however many arguments were pushed, because the call consumes them.
            table_room_task_reward __gen_ret = (table_room_task_reward)translator.GetObject(_L, __gen_error + 1, typeof(table_room_task_reward));
            LuaAPI.lua_settop(_L, __gen_error - 1);
            return __gen_ret;
            }
        }
        
        /// <summary>
        /// Single-argument form. Only p0 is pushed, so PCall gets one argument and one result, and
        /// the list comes from that one result slot.
        /// </summary>
        public System.Collections.Generic.List<table_season_arrangement> __Gen_Delegate_Imp737(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
            var _L = luaEnv.rawL;
            var translator = luaEnv.translator;
            // Even with a single argument the handler index is still needed, because both the
            // result read and the truncation below are computed from it.
            int __gen_error = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
            
        translator.PushAny(_L, p0);
        
            
            int __gen_op_ret = PCall(_L, 1, 1, __gen_error);
            
            System.Collections.Generic.List<table_season_arrangement> __gen_ret = (System.Collections.Generic.List<table_season_arrangement>)translator.GetObject(_L, __gen_error + 1, typeof(System.Collections.Generic.List<table_season_arrangement>));
            LuaAPI.lua_settop(_L, __gen_error - 1);
            return __gen_ret;
            }
        }
        
        /// <summary>
        /// One int selects which table_season_arrangement the Lua function returns, next to the
        /// list-returning form above.
        /// </summary>
        public table_season_arrangement __Gen_Delegate_Imp738(object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
            var _L = luaEnv.rawL;
            var translator = luaEnv.translator;
            int __gen_error = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
            
        translator.PushAny(_L, p0);
        
        LuaAPI.xlua_pushinteger(_L, p1);
        
            
            // Two pushes, so the count is 2.
            int __gen_op_ret = PCall(_L, 2, 1, __gen_error);
            
            table_season_arrangement __gen_ret = (table_season_arrangement)translator.GetObject(_L, __gen_error + 1, typeof(table_season_arrangement));
            LuaAPI.lua_settop(_L, __gen_error - 1);
            return __gen_ret;
            }
        }
        
        /// <summary>
        /// The element type here is HKWealRewardItemData rather than a table_ type, but the
        /// conversion goes through the same GetObject call with the list's runtime type.
        /// </summary>
        public System.Collections.Generic.List<HKWealRewardItemData> __Gen_Delegate_Imp739(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
            var _L = luaEnv.rawL;
            var translator = luaEnv.translator;
            int __gen_error = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
            
        translator.PushAny(_L, p0);
        
            
            int __gen_op_ret = PCall(_L, 1, 1, __gen_error);
            
            System.Collections.Generic.List<HKWealRewardItemData> __gen_ret = (System.Collections.Generic.List<HKWealRewardItemData>)translator.GetObject(_L, __gen_error + 1, typeof(System.Collections.Generic.List<HKWealRewardItemData>));
            LuaAPI.lua_settop(_L, __gen_error - 1);
            return __gen_ret;
            }
        }
        
        /// <summary>
        /// Object and one int, returning a single table_season_arrangement_rank.
        /// </summary>
        public table_season_arrangement_rank __Gen_Delegate_Imp740(object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
            var _L = luaEnv.rawL;
            var translator = luaEnv.translator;
            int __gen_error = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
            
        translator.PushAny(_L, p0);
        
        LuaAPI.xlua_pushinteger(_L, p1);
        
            
            int __gen_op_ret = PCall(_L, 2, 1, __gen_error);
            
            // The typeof argument and the cast name the same type, so GetObject is asked for
            // exactly what the method returns.
            table_season_arrangement_rank __gen_ret = (table_season_arrangement_rank)translator.GetObject(_L, __gen_error + 1, typeof(table_season_arrangement_rank));
            LuaAPI.lua_settop(_L, __gen_error - 1);
            return __gen_ret;
            }
        }
        
        /// <summary>
        /// Object-only form returning the list of table_season_arrangement_rank.
        /// </summary>
        public System.Collections.Generic.List<table_season_arrangement_rank> __Gen_Delegate_Imp741(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
            var _L = luaEnv.rawL;
            var translator = luaEnv.translator;
            int __gen_error = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
            
        translator.PushAny(_L, p0);
        
            
            int __gen_op_ret = PCall(_L, 1, 1, __gen_error);
            
            System.Collections.Generic.List<table_season_arrangement_rank> __gen_ret = (System.Collections.Generic.List<table_season_arrangement_rank>)translator.GetObject(_L, __gen_error + 1, typeof(System.Collections.Generic.List<table_season_arrangement_rank>));
            LuaAPI.lua_settop(_L, __gen_error - 1);
            return __gen_ret;
            }
        }
        
        /// <summary>
        /// Object-only form returning List&lt;table_item_model&gt;, with one argument and one
        /// result.
        /// </summary>
        public System.Collections.Generic.List<table_item_model> __Gen_Delegate_Imp742(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
            var _L = luaEnv.rawL;
            var translator = luaEnv.translator;
            int __gen_error = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
            
        translator.PushAny(_L, p0);
        
            
            int __gen_op_ret = PCall(_L, 1, 1, __gen_error);
            
            System.Collections.Generic.List<table_item_model> __gen_ret = (System.Collections.Generic.List<table_item_model>)translator.GetObject(_L, __gen_error + 1, typeof(System.Collections.Generic.List<table_item_model>));
            // Truncating to __gen_error - 1 rather than popping a fixed count keeps the stack
            // balanced whatever the method pushed.
            LuaAPI.lua_settop(_L, __gen_error - 1);
            return __gen_ret;
            }
        }
        
        /// <summary>
        /// First of several table_shengwu_floor shapes. This one takes only the object and returns
        /// a list.
        /// </summary>
        public System.Collections.Generic.List<table_shengwu_floor> __Gen_Delegate_Imp743(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
            var _L = luaEnv.rawL;
            var translator = luaEnv.translator;
            int __gen_error = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
            
        translator.PushAny(_L, p0);
        
            
            int __gen_op_ret = PCall(_L, 1, 1, __gen_error);
            
            System.Collections.Generic.List<table_shengwu_floor> __gen_ret = (System.Collections.Generic.List<table_shengwu_floor>)translator.GetObject(_L, __gen_error + 1, typeof(System.Collections.Generic.List<table_shengwu_floor>));
            LuaAPI.lua_settop(_L, __gen_error - 1);
            return __gen_ret;
            }
        }
        
        /// <summary>
        /// Object and two ints, returning a single table_shengwu_floor.
        /// </summary>
        public table_shengwu_floor __Gen_Delegate_Imp744(object p0, int p1, int p2)
        {
            lock (luaEnv.luaEnvLock)
            {
            var _L = luaEnv.rawL;
            var translator = luaEnv.translator;
            int __gen_error = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
            
        translator.PushAny(_L, p0);
        
        LuaAPI.xlua_pushinteger(_L, p1);
        
        LuaAPI.xlua_pushinteger(_L, p2);
        
            
            // Three values were pushed above, so 3 is passed.
            int __gen_op_ret = PCall(_L, 3, 1, __gen_error);
            
            table_shengwu_floor __gen_ret = (table_shengwu_floor)translator.GetObject(_L, __gen_error + 1, typeof(table_shengwu_floor));
            LuaAPI.lua_settop(_L, __gen_error - 1);
            return __gen_ret;
            }
        }
        
        /// <summary>
        /// Object and one int, returning a list of table_shengwu_floor. Only the argument count and
        /// pushes separate it from the neighbouring list forms.
        /// </summary>
        public System.Collections.Generic.List<table_shengwu_floor> __Gen_Delegate_Imp745(object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
            var _L = luaEnv.rawL;
            var translator = luaEnv.translator;
            int __gen_error = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
            
        translator.PushAny(_L, p0);
        
        LuaAPI.xlua_pushinteger(_L, p1);
        
            
            int __gen_op_ret = PCall(_L, 2, 1, __gen_error);
            
            System.Collections.Generic.List<table_shengwu_floor> __gen_ret = (System.Collections.Generic.List<table_shengwu_floor>)translator.GetObject(_L, __gen_error + 1, typeof(System.Collections.Generic.List<table_shengwu_floor>));
            LuaAPI.lua_settop(_L, __gen_error - 1);
            return __gen_ret;
            }
        }
        
        /// <summary>
        /// Object and two ints, returning a list of table_shengwu_floor.
        /// </summary>
        public System.Collections.Generic.List<table_shengwu_floor> __Gen_Delegate_Imp746(object p0, int p1, int p2)
        {
            lock (luaEnv.luaEnvLock)
            {
            var _L = luaEnv.rawL;
            var translator = luaEnv.translator;
            int __gen_error = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
            
        translator.PushAny(_L, p0);
        
        LuaAPI.xlua_pushinteger(_L, p1);
        
        LuaAPI.xlua_pushinteger(_L, p2);
        
            
            // If the handler is at 1, the function is at 2, the three arguments sit at 3 to 5, and
            // the list is read from 2.
            int __gen_op_ret = PCall(_L, 3, 1, __gen_error);
            
            System.Collections.Generic.List<table_shengwu_floor> __gen_ret = (System.Collections.Generic.List<table_shengwu_floor>)translator.GetObject(_L, __gen_error + 1, typeof(System.Collections.Generic.List<table_shengwu_floor>));
            LuaAPI.lua_settop(_L, __gen_error - 1);
            return __gen_ret;
            }
        }
        
        /// <summary>
        /// Object-only form returning List&lt;table_shengwu_floor_grade&gt;.
        /// </summary>
        public System.Collections.Generic.List<table_shengwu_floor_grade> __Gen_Delegate_Imp747(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
            var _L = luaEnv.rawL;
            var translator = luaEnv.translator;
            int __gen_error = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
            
        translator.PushAny(_L, p0);
        
            
            int __gen_op_ret = PCall(_L, 1, 1, __gen_error);
            
            System.Collections.Generic.List<table_shengwu_floor_grade> __gen_ret = (System.Collections.Generic.List<table_shengwu_floor_grade>)translator.GetObject(_L, __gen_error + 1, typeof(System.Collections.Generic.List<table_shengwu_floor_grade>));
            LuaAPI.lua_settop(_L, __gen_error - 1);
            return __gen_ret;
            }
        }
        
        /// <summary>
        /// Object-only form returning List&lt;table_shengwu_floor_stage&gt;. The next two methods
        /// return the same stage type but take more arguments.
        /// </summary>
        public System.Collections.Generic.List<table_shengwu_floor_stage> __Gen_Delegate_Imp748(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
            var _L = luaEnv.rawL;
            var translator = luaEnv.translator;
            int __gen_error = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
            
        translator.PushAny(_L, p0);
        
            
            int __gen_op_ret = PCall(_L, 1, 1, __gen_error);
            
            System.Collections.Generic.List<table_shengwu_floor_stage> __gen_ret = (System.Collections.Generic.List<table_shengwu_floor_stage>)translator.GetObject(_L, __gen_error + 1, typeof(System.Collections.Generic.List<table_shengwu_floor_stage>));
            LuaAPI.lua_settop(_L, __gen_error - 1);
            return __gen_ret;
            }
        }
        
        /// <summary>
        /// One int added to the object, still returning a list of table_shengwu_floor_stage.
        /// </summary>
        public System.Collections.Generic.List<table_shengwu_floor_stage> __Gen_Delegate_Imp749(object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
            var _L = luaEnv.rawL;
            var translator = luaEnv.translator;
            int __gen_error = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
            
        translator.PushAny(_L, p0);
        
        LuaAPI.xlua_pushinteger(_L, p1);
        
            
            int __gen_op_ret = PCall(_L, 2, 1, __gen_error);
            
            System.Collections.Generic.List<table_shengwu_floor_stage> __gen_ret = (System.Collections.Generic.List<table_shengwu_floor_stage>)translator.GetObject(_L, __gen_error + 1, typeof(System.Collections.Generic.List<table_shengwu_floor_stage>));
            LuaAPI.lua_settop(_L, __gen_error - 1);
            return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two ints, returning a single table_shengwu_floor_stage instead of a list.
        /// </summary>
        public table_shengwu_floor_stage __Gen_Delegate_Imp750(object p0, int p1, int p2)
        {
            lock (luaEnv.luaEnvLock)
            {
            var _L = luaEnv.rawL;
            var translator = luaEnv.translator;
            int __gen_error = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
            
        translator.PushAny(_L, p0);
        
        LuaAPI.xlua_pushinteger(_L, p1);
        
        LuaAPI.xlua_pushinteger(_L, p2);
        
            
            int __gen_op_ret = PCall(_L, 3, 1, __gen_error);
            
            // The single result is converted before the truncation below, for the same reason as
            // in every method here.
            table_shengwu_floor_stage __gen_ret = (table_shengwu_floor_stage)translator.GetObject(_L, __gen_error + 1, typeof(table_shengwu_floor_stage));
            LuaAPI.lua_settop(_L, __gen_error - 1);
            return __gen_ret;
            }
        }
        
        /// <summary>
        /// Object and two ints, returning a single table_shengwu_level.
        /// </summary>
        public table_shengwu_level __Gen_Delegate_Imp751(object p0, int p1, int p2)
        {
            lock (luaEnv.luaEnvLock)
            {
            var _L = luaEnv.rawL;
            var translator = luaEnv.translator;
            int __gen_error = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
            
        translator.PushAny(_L, p0);
        
        LuaAPI.xlua_pushinteger(_L, p1);
        
        LuaAPI.xlua_pushinteger(_L, p2);
        
            
            int __gen_op_ret = PCall(_L, 3, 1, __gen_error);
            
            table_shengwu_level __gen_ret = (table_shengwu_level)translator.GetObject(_L, __gen_error + 1, typeof(table_shengwu_level));
            LuaAPI.lua_settop(_L, __gen_error - 1);
            return __gen_ret;
            }
        }
        
        /// <summary>
        /// Object-only form returning List&lt;table_shengwu_level&gt;.
        /// </summary>
        public System.Collections.Generic.List<table_shengwu_level> __Gen_Delegate_Imp752(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
            var _L = luaEnv.rawL;
            var translator = luaEnv.translator;
            int __gen_error = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
            
        translator.PushAny(_L, p0);
        
            
            int __gen_op_ret = PCall(_L, 1, 1, __gen_error);
            
            System.Collections.Generic.List<table_shengwu_level> __gen_ret = (System.Collections.Generic.List<table_shengwu_level>)translator.GetObject(_L, __gen_error + 1, typeof(System.Collections.Generic.List<table_shengwu_level>));
            LuaAPI.lua_settop(_L, __gen_error - 1);
            return __gen_ret;
            }
        }
        
        /// <summary>
        /// First of three forms returning List&lt;table_shengwu_level_stage&gt;, taking zero, two
        /// and one int in that order.
        /// </summary>
        public System.Collections.Generic.List<table_shengwu_level_stage> __Gen_Delegate_Imp753(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
            var _L = luaEnv.rawL;
            var translator = luaEnv.translator;
            int __gen_error = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
            
        translator.PushAny(_L, p0);
        
            
            int __gen_op_ret = PCall(_L, 1, 1, __gen_error);
            
            System.Collections.Generic.List<table_shengwu_level_stage> __gen_ret = (System.Collections.Generic.List<table_shengwu_level_stage>)translator.GetObject(_L, __gen_error + 1, typeof(System.Collections.Generic.List<table_shengwu_level_stage>));
            LuaAPI.lua_settop(_L, __gen_error - 1);
            return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two-int list form. The count 3 below covers p0, p1 and p2.
        /// </summary>
        public System.Collections.Generic.List<table_shengwu_level_stage> __Gen_Delegate_Imp754(object p0, int p1, int p2)
        {
            lock (luaEnv.luaEnvLock)
            {
            var _L = luaEnv.rawL;
            var translator = luaEnv.translator;
            int __gen_error = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
            
        translator.PushAny(_L, p0);
        
        LuaAPI.xlua_pushinteger(_L, p1);
        
        LuaAPI.xlua_pushinteger(_L, p2);
        
            
            int __gen_op_ret = PCall(_L, 3, 1, __gen_error);
            
            // GetObject receives the same typeof as the cast, so a null conversion result simply
            // flows through as a null list.
            System.Collections.Generic.List<table_shengwu_level_stage> __gen_ret = (System.Collections.Generic.List<table_shengwu_level_stage>)translator.GetObject(_L, __gen_error + 1, typeof(System.Collections.Generic.List<table_shengwu_level_stage>));
            LuaAPI.lua_settop(_L, __gen_error - 1);
            return __gen_ret;
            }
        }
        
        /// <summary>
        /// One-int list form of table_shengwu_level_stage.
        /// </summary>
        public System.Collections.Generic.List<table_shengwu_level_stage> __Gen_Delegate_Imp755(object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
            var _L = luaEnv.rawL;
            var translator = luaEnv.translator;
            int __gen_error = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
            
        translator.PushAny(_L, p0);
        
        LuaAPI.xlua_pushinteger(_L, p1);
        
            
            int __gen_op_ret = PCall(_L, 2, 1, __gen_error);
            
            System.Collections.Generic.List<table_shengwu_level_stage> __gen_ret = (System.Collections.Generic.List<table_shengwu_level_stage>)translator.GetObject(_L, __gen_error + 1, typeof(System.Collections.Generic.List<table_shengwu_level_stage>));
            LuaAPI.lua_settop(_L, __gen_error - 1);
            return __gen_ret;
            }
        }
        
        /// <summary>
        /// Object-only form returning List&lt;table_shengwu_model&gt;.
        /// </summary>
        public System.Collections.Generic.List<table_shengwu_model> __Gen_Delegate_Imp756(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
            var _L = luaEnv.rawL;
            var translator = luaEnv.translator;
            int __gen_error = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
            
        translator.PushAny(_L, p0);
        
            
            int __gen_op_ret = PCall(_L, 1, 1, __gen_error);
            
            System.Collections.Generic.List<table_shengwu_model> __gen_ret = (System.Collections.Generic.List<table_shengwu_model>)translator.GetObject(_L, __gen_error + 1, typeof(System.Collections.Generic.List<table_shengwu_model>));
            LuaAPI.lua_settop(_L, __gen_error - 1);
            return __gen_ret;
            }
        }
        
        /// <summary>
        /// Object and one int, returning a single table_shengwu_model.
        /// </summary>
        public table_shengwu_model __Gen_Delegate_Imp757(object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
            var _L = luaEnv.rawL;
            var translator = luaEnv.translator;
            int __gen_error = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
            
        translator.PushAny(_L, p0);
        
        LuaAPI.xlua_pushinteger(_L, p1);
        
            
            int __gen_op_ret = PCall(_L, 2, 1, __gen_error);
            
            table_shengwu_model __gen_ret = (table_shengwu_model)translator.GetObject(_L, __gen_error + 1, typeof(table_shengwu_model));
            LuaAPI.lua_settop(_L, __gen_error - 1);
            return __gen_ret;
            }
        }
        
        /// <summary>
        /// Object and one int, returning a single table_shilian_model. The list form follows.
        /// </summary>
        public table_shilian_model __Gen_Delegate_Imp758(object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
            var _L = luaEnv.rawL;
            var translator = luaEnv.translator;
            int __gen_error = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
            
        translator.PushAny(_L, p0);
        
        LuaAPI.xlua_pushinteger(_L, p1);
        
            
            int __gen_op_ret = PCall(_L, 2, 1, __gen_error);
            
            table_shilian_model __gen_ret = (table_shilian_model)translator.GetObject(_L, __gen_error + 1, typeof(table_shilian_model));
            LuaAPI.lua_settop(_L, __gen_error - 1);
            return __gen_ret;
            }
        }
        
        /// <summary>
        /// Object-only form returning List&lt;table_shilian_model&gt;.
        /// </summary>
        public System.Collections.Generic.List<table_shilian_model> __Gen_Delegate_Imp759(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
            var _L = luaEnv.rawL;
            var translator = luaEnv.translator;
            int __gen_error = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
            
        translator.PushAny(_L, p0);
        
            
            int __gen_op_ret = PCall(_L, 1, 1, __gen_error);
            
            System.Collections.Generic.List<table_shilian_model> __gen_ret = (System.Collections.Generic.List<table_shilian_model>)translator.GetObject(_L, __gen_error + 1, typeof(System.Collections.Generic.List<table_shilian_model>));
            LuaAPI.lua_settop(_L, __gen_error - 1);
            return __gen_ret;
            }
        }
        
        /// <summary>
        /// Object and two ints, returning table_shilian_monster_random. Nothing is released by
        /// hand, because the lock statement frees luaEnvLock on return or exception.
        /// </summary>
        public table_shilian_monster_random __Gen_Delegate_Imp760(object p0, int p1, int p2)
        {
            lock (luaEnv.luaEnvLock)
            {
            var _L = luaEnv.rawL;
            var translator = luaEnv.translator;
            int __gen_error = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
            
        translator.PushAny(_L, p0);
        
        LuaAPI.xlua_pushinteger(_L, p1);
        
        LuaAPI.xlua_pushinteger(_L, p2);
        
            
            // Three pushes above, so 3 arguments and 1 requested result.
            int __gen_op_ret = PCall(_L, 3, 1, __gen_error);
            
            table_shilian_monster_random __gen_ret = (table_shilian_monster_random)translator.GetObject(_L, __gen_error + 1, typeof(table_shilian_monster_random));
            // The stack is cut back after the value is read and before returning, so the caller
            // gets the converted value and the Lua stack is back at its height from before the
            // call.
            LuaAPI.lua_settop(_L, __gen_error - 1);
            return __gen_ret;
            }
        }
        
    }
}
