#pragma warning disable 108
using System.Collections.Generic;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        
        /// <summary>
        /// Calls the Lua function with one argument and returns its result as a list of
        /// table_weapon_level. The steps explained here are repeated by every method in this class,
        /// and only the pushes, the counts and the target type change.
        /// </summary>
        public System.Collections.Generic.List<table_weapon_level> __Gen_Delegate_Imp898(object p0)
        {
            
			// The lock serialises use of the one shared Lua stack. Without it, two threads could
			// interleave their pushes, and each could read the other's result or reset the stack
			// under the other.
			lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                // pcall_prepare pushes the error handler and then the target function, and returns
                // the handler's stack index. That index becomes the base for reading the result
                // and for restoring the stack.
                int oldTop = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
				
				// Object-typed parameters go through PushAny, which lets the translator decide
				// from the runtime value how it appears in Lua.
				translator.PushAny(L, p0);
				
                // The counts tell PCall to take one argument and expect one result, and oldTop
                // gives it the handler's index. The argument count must equal the number of values
                // pushed above, or the function sees the wrong arguments.
                PCall(L, 1, 1, oldTop);
                // After the call, the result takes the slot the function occupied, oldTop + 1.
                // GetObject converts it toward the requested type, and the cast gives it the
                // method's return type.
                System.Collections.Generic.List<table_weapon_level> __gen_ret = (System.Collections.Generic.List<table_weapon_level>)translator.GetObject(L, oldTop + 1, typeof(System.Collections.Generic.List<table_weapon_level>));
                // Setting the top to oldTop - 1 drops the result and the error handler together.
                // Example: with 4 values already on the stack, the handler lands at 5 and the
                // function at 6, the result replaces the function at 6, and the reset returns the
                // stack to 4 values.
                XLua.LuaDLL.Lua.lua_settop(L, oldTop - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Pushes an object and then two integers, so PCall is told to take three arguments. The
        /// result is converted to table_weapon_level.
        /// </summary>
        public table_weapon_level __Gen_Delegate_Imp899(object p0, int p1, int p2)
        {
            
			lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int oldTop = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
				
				translator.PushAny(L, p0);
				// Integer parameters use xlua_pushinteger directly instead of the translator, so
				// they arrive in Lua as integers.
				LuaAPI.xlua_pushinteger(L, p1);
				LuaAPI.xlua_pushinteger(L, p2);
				
                // Three pushes above, so three arguments and one result are declared here.
                PCall(L, 3, 1, oldTop);
                table_weapon_level __gen_ret = (table_weapon_level)translator.GetObject(L, oldTop + 1, typeof(table_weapon_level));
                XLua.LuaDLL.Lua.lua_settop(L, oldTop - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes an object and one integer to the Lua function and converts the returned value to
        /// table_wing. The two pushes match the argument count of 2 given to PCall.
        /// </summary>
        public table_wing __Gen_Delegate_Imp900(object p0, int p1)
        {
            
			lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int oldTop = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
				
				translator.PushAny(L, p0);
				LuaAPI.xlua_pushinteger(L, p1);
				
                PCall(L, 2, 1, oldTop);
                table_wing __gen_ret = (table_wing)translator.GetObject(L, oldTop + 1, typeof(table_wing));
                XLua.LuaDLL.Lua.lua_settop(L, oldTop - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes one object argument and returns a Dictionary&lt;int, table_wing_inaly&gt;, so the
        /// Lua result must be convertible to that dictionary type.
        /// </summary>
        public System.Collections.Generic.Dictionary<int, table_wing_inaly> __Gen_Delegate_Imp901(object p0)
        {
            
			lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int oldTop = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
				
				translator.PushAny(L, p0);
				
                PCall(L, 1, 1, oldTop);
                // The requested type is the full generic dictionary type, so GetObject is asked
                // for exactly what the cast expects.
                System.Collections.Generic.Dictionary<int, table_wing_inaly> __gen_ret = (System.Collections.Generic.Dictionary<int, table_wing_inaly>)translator.GetObject(L, oldTop + 1, typeof(System.Collections.Generic.Dictionary<int, table_wing_inaly>));
                XLua.LuaDLL.Lua.lua_settop(L, oldTop - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Both parameters are objects, so both go through PushAny before a two-argument call whose
        /// result is converted to table_wing_inaly.
        /// </summary>
        public table_wing_inaly __Gen_Delegate_Imp902(object p0, object p1)
        {
            
			lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int oldTop = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
				
				translator.PushAny(L, p0);
				translator.PushAny(L, p1);
				
                PCall(L, 2, 1, oldTop);
                table_wing_inaly __gen_ret = (table_wing_inaly)translator.GetObject(L, oldTop + 1, typeof(table_wing_inaly));
                XLua.LuaDLL.Lua.lua_settop(L, oldTop - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Same shape as the three-argument form above: an object, then two integers in parameter
        /// order, with the result read as table_wing_level.
        /// </summary>
        public table_wing_level __Gen_Delegate_Imp903(object p0, int p1, int p2)
        {
            
			lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int oldTop = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
				
				translator.PushAny(L, p0);
				LuaAPI.xlua_pushinteger(L, p1);
				LuaAPI.xlua_pushinteger(L, p2);
				
                PCall(L, 3, 1, oldTop);
                table_wing_level __gen_ret = (table_wing_level)translator.GetObject(L, oldTop + 1, typeof(table_wing_level));
                XLua.LuaDLL.Lua.lua_settop(L, oldTop - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Object plus one integer, with a single result converted to table_wing_lottery and the
        /// stack reset to below the error handler.
        /// </summary>
        public table_wing_lottery __Gen_Delegate_Imp904(object p0, int p1)
        {
            
			lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int oldTop = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
				
				translator.PushAny(L, p0);
				LuaAPI.xlua_pushinteger(L, p1);
				
                PCall(L, 2, 1, oldTop);
                table_wing_lottery __gen_ret = (table_wing_lottery)translator.GetObject(L, oldTop + 1, typeof(table_wing_lottery));
                XLua.LuaDLL.Lua.lua_settop(L, oldTop - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Object plus one integer, returning the Lua result as table_wing_star.
        /// </summary>
        public table_wing_star __Gen_Delegate_Imp905(object p0, int p1)
        {
            
			lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int oldTop = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
				
				translator.PushAny(L, p0);
				LuaAPI.xlua_pushinteger(L, p1);
				
                PCall(L, 2, 1, oldTop);
                table_wing_star __gen_ret = (table_wing_star)translator.GetObject(L, oldTop + 1, typeof(table_wing_star));
                XLua.LuaDLL.Lua.lua_settop(L, oldTop - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Single object argument, with the result read as a list of table_xianshitehui_item.
        /// </summary>
        public System.Collections.Generic.List<table_xianshitehui_item> __Gen_Delegate_Imp906(object p0)
        {
            
			lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int oldTop = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
				
				translator.PushAny(L, p0);
				
                PCall(L, 1, 1, oldTop);
                System.Collections.Generic.List<table_xianshitehui_item> __gen_ret = (System.Collections.Generic.List<table_xianshitehui_item>)translator.GetObject(L, oldTop + 1, typeof(System.Collections.Generic.List<table_xianshitehui_item>));
                XLua.LuaDLL.Lua.lua_settop(L, oldTop - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// The mixed parameter order is kept exactly: object, then integer, then object. The Lua
        /// function therefore receives them in positions 1, 2 and 3, and the result is read as a
        /// list of HKXianshitehuiItemModel.
        /// </summary>
        public System.Collections.Generic.List<HKXianshitehuiItemModel> __Gen_Delegate_Imp907(object p0, int p1, object p2)
        {
            
			lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int oldTop = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
				
				translator.PushAny(L, p0);
				// The integer in the middle still uses the direct integer push, while its
				// neighbours use PushAny.
				LuaAPI.xlua_pushinteger(L, p1);
				translator.PushAny(L, p2);
				
                // Three values were pushed above, matching the count of 3.
                PCall(L, 3, 1, oldTop);
                System.Collections.Generic.List<HKXianshitehuiItemModel> __gen_ret = (System.Collections.Generic.List<HKXianshitehuiItemModel>)translator.GetObject(L, oldTop + 1, typeof(System.Collections.Generic.List<HKXianshitehuiItemModel>));
                XLua.LuaDLL.Lua.lua_settop(L, oldTop - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Object plus one integer, with the result converted to a list of table_xianshitehui_item.
        /// This overload differs from the single-argument one above only in the extra integer
        /// pushed before the call.
        /// </summary>
        public System.Collections.Generic.List<table_xianshitehui_item> __Gen_Delegate_Imp908(object p0, int p1)
        {
            
			lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int oldTop = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
				
				translator.PushAny(L, p0);
				LuaAPI.xlua_pushinteger(L, p1);
				
                PCall(L, 2, 1, oldTop);
                System.Collections.Generic.List<table_xianshitehui_item> __gen_ret = (System.Collections.Generic.List<table_xianshitehui_item>)translator.GetObject(L, oldTop + 1, typeof(System.Collections.Generic.List<table_xianshitehui_item>));
                XLua.LuaDLL.Lua.lua_settop(L, oldTop - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Object plus one integer, returning a single table_xianshitehui_item.
        /// </summary>
        public table_xianshitehui_item __Gen_Delegate_Imp909(object p0, int p1)
        {
            
			lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int oldTop = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
				
				translator.PushAny(L, p0);
				LuaAPI.xlua_pushinteger(L, p1);
				
                PCall(L, 2, 1, oldTop);
                table_xianshitehui_item __gen_ret = (table_xianshitehui_item)translator.GetObject(L, oldTop + 1, typeof(table_xianshitehui_item));
                XLua.LuaDLL.Lua.lua_settop(L, oldTop - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One object argument, with the result read as a list of table_xianshitehui_type.
        /// </summary>
        public System.Collections.Generic.List<table_xianshitehui_type> __Gen_Delegate_Imp910(object p0)
        {
            
			lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int oldTop = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
				
				translator.PushAny(L, p0);
				
                PCall(L, 1, 1, oldTop);
                System.Collections.Generic.List<table_xianshitehui_type> __gen_ret = (System.Collections.Generic.List<table_xianshitehui_type>)translator.GetObject(L, oldTop + 1, typeof(System.Collections.Generic.List<table_xianshitehui_type>));
                XLua.LuaDLL.Lua.lua_settop(L, oldTop - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Object plus one integer, with the result converted to table_xianshitehui_type.
        /// </summary>
        public table_xianshitehui_type __Gen_Delegate_Imp911(object p0, int p1)
        {
            
			lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int oldTop = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
				
				translator.PushAny(L, p0);
				LuaAPI.xlua_pushinteger(L, p1);
				
                PCall(L, 2, 1, oldTop);
                table_xianshitehui_type __gen_ret = (table_xianshitehui_type)translator.GetObject(L, oldTop + 1, typeof(table_xianshitehui_type));
                XLua.LuaDLL.Lua.lua_settop(L, oldTop - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Object plus one integer, with the result converted to table_xianxue_rank_reward.
        /// </summary>
        public table_xianxue_rank_reward __Gen_Delegate_Imp912(object p0, int p1)
        {
            
			lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int oldTop = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
				
				translator.PushAny(L, p0);
				LuaAPI.xlua_pushinteger(L, p1);
				
                PCall(L, 2, 1, oldTop);
                table_xianxue_rank_reward __gen_ret = (table_xianxue_rank_reward)translator.GetObject(L, oldTop + 1, typeof(table_xianxue_rank_reward));
                XLua.LuaDLL.Lua.lua_settop(L, oldTop - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Object plus one integer, with the result converted to table_blood_lineage.
        /// </summary>
        public table_blood_lineage __Gen_Delegate_Imp913(object p0, int p1)
        {
            
			lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int oldTop = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
				
				translator.PushAny(L, p0);
				LuaAPI.xlua_pushinteger(L, p1);
				
                PCall(L, 2, 1, oldTop);
                table_blood_lineage __gen_ret = (table_blood_lineage)translator.GetObject(L, oldTop + 1, typeof(table_blood_lineage));
                XLua.LuaDLL.Lua.lua_settop(L, oldTop - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One object argument, with the result read as a list of table_zhanxing_model.
        /// </summary>
        public System.Collections.Generic.List<table_zhanxing_model> __Gen_Delegate_Imp914(object p0)
        {
            
			lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int oldTop = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
				
				translator.PushAny(L, p0);
				
                PCall(L, 1, 1, oldTop);
                System.Collections.Generic.List<table_zhanxing_model> __gen_ret = (System.Collections.Generic.List<table_zhanxing_model>)translator.GetObject(L, oldTop + 1, typeof(System.Collections.Generic.List<table_zhanxing_model>));
                XLua.LuaDLL.Lua.lua_settop(L, oldTop - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Object plus one integer, again returning a list of table_zhanxing_model. The extra push
        /// raises PCall's argument count from 1 to 2.
        /// </summary>
        public System.Collections.Generic.List<table_zhanxing_model> __Gen_Delegate_Imp915(object p0, int p1)
        {
            
			lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int oldTop = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
				
				translator.PushAny(L, p0);
				LuaAPI.xlua_pushinteger(L, p1);
				
                PCall(L, 2, 1, oldTop);
                System.Collections.Generic.List<table_zhanxing_model> __gen_ret = (System.Collections.Generic.List<table_zhanxing_model>)translator.GetObject(L, oldTop + 1, typeof(System.Collections.Generic.List<table_zhanxing_model>));
                XLua.LuaDLL.Lua.lua_settop(L, oldTop - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One object argument, with the result read as a list of table_zuoqi_avatar.
        /// </summary>
        public System.Collections.Generic.List<table_zuoqi_avatar> __Gen_Delegate_Imp916(object p0)
        {
            
			lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int oldTop = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
				
				translator.PushAny(L, p0);
				
                PCall(L, 1, 1, oldTop);
                System.Collections.Generic.List<table_zuoqi_avatar> __gen_ret = (System.Collections.Generic.List<table_zuoqi_avatar>)translator.GetObject(L, oldTop + 1, typeof(System.Collections.Generic.List<table_zuoqi_avatar>));
                XLua.LuaDLL.Lua.lua_settop(L, oldTop - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Object plus one integer, with the result converted to a single table_zuoqi_avatar.
        /// </summary>
        public table_zuoqi_avatar __Gen_Delegate_Imp917(object p0, int p1)
        {
            
			lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int oldTop = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
				
				translator.PushAny(L, p0);
				LuaAPI.xlua_pushinteger(L, p1);
				
                PCall(L, 2, 1, oldTop);
                table_zuoqi_avatar __gen_ret = (table_zuoqi_avatar)translator.GetObject(L, oldTop + 1, typeof(table_zuoqi_avatar));
                XLua.LuaDLL.Lua.lua_settop(L, oldTop - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One object argument, with the result read as a list of table_zuoqi_model.
        /// </summary>
        public System.Collections.Generic.List<table_zuoqi_model> __Gen_Delegate_Imp918(object p0)
        {
            
			lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int oldTop = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
				
				translator.PushAny(L, p0);
				
                PCall(L, 1, 1, oldTop);
                System.Collections.Generic.List<table_zuoqi_model> __gen_ret = (System.Collections.Generic.List<table_zuoqi_model>)translator.GetObject(L, oldTop + 1, typeof(System.Collections.Generic.List<table_zuoqi_model>));
                XLua.LuaDLL.Lua.lua_settop(L, oldTop - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Object plus one integer, with the result converted to table_zuoqi_model.
        /// </summary>
        public table_zuoqi_model __Gen_Delegate_Imp919(object p0, int p1)
        {
            
			lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int oldTop = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
				
				translator.PushAny(L, p0);
				LuaAPI.xlua_pushinteger(L, p1);
				
                PCall(L, 2, 1, oldTop);
                table_zuoqi_model __gen_ret = (table_zuoqi_model)translator.GetObject(L, oldTop + 1, typeof(table_zuoqi_model));
                XLua.LuaDLL.Lua.lua_settop(L, oldTop - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One object argument, with the result read as a list of HKUIRareMountsInfoItemModel.
        /// </summary>
        public System.Collections.Generic.List<HKUIRareMountsInfoItemModel> __Gen_Delegate_Imp920(object p0)
        {
            
			lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int oldTop = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
				
				translator.PushAny(L, p0);
				
                PCall(L, 1, 1, oldTop);
                System.Collections.Generic.List<HKUIRareMountsInfoItemModel> __gen_ret = (System.Collections.Generic.List<HKUIRareMountsInfoItemModel>)translator.GetObject(L, oldTop + 1, typeof(System.Collections.Generic.List<HKUIRareMountsInfoItemModel>));
                XLua.LuaDLL.Lua.lua_settop(L, oldTop - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two object arguments, both pushed with PushAny, with the result converted to
        /// table_zuoqi_model.
        /// </summary>
        public table_zuoqi_model __Gen_Delegate_Imp921(object p0, object p1)
        {
            
			lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int oldTop = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
				
				translator.PushAny(L, p0);
				translator.PushAny(L, p1);
				
                PCall(L, 2, 1, oldTop);
                table_zuoqi_model __gen_ret = (table_zuoqi_model)translator.GetObject(L, oldTop + 1, typeof(table_zuoqi_model));
                XLua.LuaDLL.Lua.lua_settop(L, oldTop - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One object argument, with the result read as a list of table_zuoqi_skin.
        /// </summary>
        public System.Collections.Generic.List<table_zuoqi_skin> __Gen_Delegate_Imp922(object p0)
        {
            
			lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int oldTop = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
				
				translator.PushAny(L, p0);
				
                PCall(L, 1, 1, oldTop);
                System.Collections.Generic.List<table_zuoqi_skin> __gen_ret = (System.Collections.Generic.List<table_zuoqi_skin>)translator.GetObject(L, oldTop + 1, typeof(System.Collections.Generic.List<table_zuoqi_skin>));
                XLua.LuaDLL.Lua.lua_settop(L, oldTop - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Object plus one integer, with the result converted to table_zuoqi_skin.
        /// </summary>
        public table_zuoqi_skin __Gen_Delegate_Imp923(object p0, int p1)
        {
            
			lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int oldTop = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
				
				translator.PushAny(L, p0);
				LuaAPI.xlua_pushinteger(L, p1);
				
                PCall(L, 2, 1, oldTop);
                table_zuoqi_skin __gen_ret = (table_zuoqi_skin)translator.GetObject(L, oldTop + 1, typeof(table_zuoqi_skin));
                XLua.LuaDLL.Lua.lua_settop(L, oldTop - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One object argument, with the result read as a list of HKUIRareMountsSpeicalItemModel.
        /// </summary>
        public System.Collections.Generic.List<HKUIRareMountsSpeicalItemModel> __Gen_Delegate_Imp924(object p0)
        {
            
			lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int oldTop = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
				
				translator.PushAny(L, p0);
				
                PCall(L, 1, 1, oldTop);
                System.Collections.Generic.List<HKUIRareMountsSpeicalItemModel> __gen_ret = (System.Collections.Generic.List<HKUIRareMountsSpeicalItemModel>)translator.GetObject(L, oldTop + 1, typeof(System.Collections.Generic.List<HKUIRareMountsSpeicalItemModel>));
                XLua.LuaDLL.Lua.lua_settop(L, oldTop - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two object arguments, with the result converted to table_zuoqi_skin.
        /// </summary>
        public table_zuoqi_skin __Gen_Delegate_Imp925(object p0, object p1)
        {
            
			lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int oldTop = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
				
				translator.PushAny(L, p0);
				translator.PushAny(L, p1);
				
                PCall(L, 2, 1, oldTop);
                table_zuoqi_skin __gen_ret = (table_zuoqi_skin)translator.GetObject(L, oldTop + 1, typeof(table_zuoqi_skin));
                XLua.LuaDLL.Lua.lua_settop(L, oldTop - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Object plus one integer, with the result read as a list of table_zuoqi_skin.
        /// </summary>
        public System.Collections.Generic.List<table_zuoqi_skin> __Gen_Delegate_Imp926(object p0, int p1)
        {
            
			lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int oldTop = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
				
				translator.PushAny(L, p0);
				LuaAPI.xlua_pushinteger(L, p1);
				
                PCall(L, 2, 1, oldTop);
                System.Collections.Generic.List<table_zuoqi_skin> __gen_ret = (System.Collections.Generic.List<table_zuoqi_skin>)translator.GetObject(L, oldTop + 1, typeof(System.Collections.Generic.List<table_zuoqi_skin>));
                XLua.LuaDLL.Lua.lua_settop(L, oldTop - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Object and two integers, three arguments in all, with the result converted to
        /// table_zuoqi_skin.
        /// </summary>
        public table_zuoqi_skin __Gen_Delegate_Imp927(object p0, int p1, int p2)
        {
            
			lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int oldTop = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
				
				translator.PushAny(L, p0);
				LuaAPI.xlua_pushinteger(L, p1);
				LuaAPI.xlua_pushinteger(L, p2);
				
                PCall(L, 3, 1, oldTop);
                table_zuoqi_skin __gen_ret = (table_zuoqi_skin)translator.GetObject(L, oldTop + 1, typeof(table_zuoqi_skin));
                XLua.LuaDLL.Lua.lua_settop(L, oldTop - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two object arguments, with whatever the Lua function returns converted to
        /// System.Collections.IEnumerator.
        /// </summary>
        public System.Collections.IEnumerator __Gen_Delegate_Imp928(object p0, object p1)
        {
            
			lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int oldTop = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
				
				translator.PushAny(L, p0);
				translator.PushAny(L, p1);
				
                PCall(L, 2, 1, oldTop);
                System.Collections.IEnumerator __gen_ret = (System.Collections.IEnumerator)translator.GetObject(L, oldTop + 1, typeof(System.Collections.IEnumerator));
                XLua.LuaDLL.Lua.lua_settop(L, oldTop - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Object plus a HKUIDefine.WindowType value, with the result converted to
        /// System.Collections.IEnumerator.
        /// </summary>
        public System.Collections.IEnumerator __Gen_Delegate_Imp929(object p0, HKUIDefine.WindowType p1)
        {
            
			lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int oldTop = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
				
				translator.PushAny(L, p0);
				// The second parameter has a specific declared type, so the typed Push overload is
				// used rather than the object-based PushAny.
				translator.Push(L, p1);
				
                PCall(L, 2, 1, oldTop);
                System.Collections.IEnumerator __gen_ret = (System.Collections.IEnumerator)translator.GetObject(L, oldTop + 1, typeof(System.Collections.IEnumerator));
                XLua.LuaDLL.Lua.lua_settop(L, oldTop - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Calls the Lua function for its effect only, passing one GameCoreLib.RecordTag and
        /// returning nothing.
        /// </summary>
        public void __Gen_Delegate_Imp930(GameCoreLib.RecordTag p0)
        {
            
			lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int oldTop = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
				// The parameter's declared type selects the typed Push overload, and there are no
				// other arguments to push.
				translator.Push(L, p0);
				
                // Zero results are requested, so no value is read back after the call.
                PCall(L, 1, 0, oldTop);
                // The reset is still required, because the error handler pushed by pcall_prepare
                // would otherwise stay on the stack after every call.
                XLua.LuaDLL.Lua.lua_settop(L, oldTop - 1);
            }
        }
        
        /// <summary>
        /// One object argument, with the result converted to the IDataManager type, so the Lua
        /// value must map to something implementing it.
        /// </summary>
        public IDataManager __Gen_Delegate_Imp931(object p0)
        {
            
			lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int oldTop = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
				
				translator.PushAny(L, p0);
				
                PCall(L, 1, 1, oldTop);
                IDataManager __gen_ret = (IDataManager)translator.GetObject(L, oldTop + 1, typeof(IDataManager));
                XLua.LuaDLL.Lua.lua_settop(L, oldTop - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One object argument, with the Lua result converted to UnityEngine.Animator.
        /// </summary>
        public UnityEngine.Animator __Gen_Delegate_Imp932(object p0)
        {
            
			lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int oldTop = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
				
				translator.PushAny(L, p0);
				
                PCall(L, 1, 1, oldTop);
                // The result is read from the function's former slot and cast to Animator before
                // the stack is restored.
                UnityEngine.Animator __gen_ret = (UnityEngine.Animator)translator.GetObject(L, oldTop + 1, typeof(UnityEngine.Animator));
                XLua.LuaDLL.Lua.lua_settop(L, oldTop - 1);
                return __gen_ret;
            }
        }
        
    }
}
