/*
 * Each method forwards a fixed C# signature to the one Lua function this bridge holds. It takes
 * the environment lock and has xLua push the error handler and the referenced function. It then
 * pushes the C# arguments in order, calls through PCall, converts the first result to the declared
 * return type, and restores the Lua stack to its height before the call. The methods share
 * luaEnv's raw state, translator and lock, plus the bridge's errorFuncRef and luaReference, and
 * none of them keeps state between calls. Every method follows the same order of steps; only the
 * argument pushers, the counts given to PCall and the result reader differ.
 */
using LuaAPI = XLua.LuaDLL.Lua;
using UnityEngine;
using System.Collections.Generic;
using GameHotfix.Framework.HKScript;



namespace XLua
{
	public partial class DelegateBridge : DelegateBridgeBase
	{
        /// <summary>
        /// Sends p0 as the only argument and reads back a list. PCall is given 1 argument and 1
        /// result to match the single PushAny below, so the Lua function receives exactly one
        /// parameter.
        /// </summary>
        public System.Collections.Generic.List<table_cbdg_task> __Gen_Delegate_Imp448(object p0)
        {
            // Every bridge of this environment works on the same Lua state and its single stack.
            // Pushing, calling, reading and popping therefore all happen inside luaEnvLock;
            // leaving the lock earlier would let another thread's pushes interleave with these
            // slots.
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                // pcall_prepare pushes the handler referenced by errorFuncRef, then the function
                // referenced by luaReference, and returns the handler's stack index. Example: with
                // 5 slots already in use, the handler lands at 6 and the function at 7, so errFunc
                // is 6; every later index here is relative to it.
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                var translator = luaEnv.translator;
                // p0 is typed object, so PushAny chooses its Lua representation from the runtime
                // type of the value passed in.
                translator.PushAny(L, p0);
                
                // Under Lua's call rule, the function and its arguments are removed and the one
                // requested result is placed where the function was, at errFunc + 1. With errFunc
                // 6, the argument at 8 is consumed and the result ends up at 7.
                PCall(L, 1, 1, errFunc);
                
                
                // errFunc + 1 holds the first result; the translator converts that Lua value for
                // the requested list type, and the cast only restates the type that was asked for.
                System.Collections.Generic.List<table_cbdg_task> __gen_ret = (System.Collections.Generic.List<table_cbdg_task>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<table_cbdg_task>));
                // Setting the top to errFunc - 1 drops both the result and the error handler,
                // returning the stack to its height before pcall_prepare (5 in the example). It
                // has to follow the read, because the result's slot is discarded here.
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Same sequence as the one-argument list reader, except that p1 is pushed after p0 so that
        /// Lua receives them as its first and second parameters.
        /// </summary>
        public System.Collections.Generic.List<table_cbdg_task> __Gen_Delegate_Imp449(object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                // An int needs no type lookup, so xlua_pushinteger pushes p1 as a Lua integer
                // directly, bypassing the translator.
                LuaAPI.xlua_pushinteger(L, p1);
                
                // The argument count of 2 must equal the number of pushes since pcall_prepare.
                // With errFunc 6, the arguments sit at 8 and 9, and only the result remains, at 7,
                // after the call.
                PCall(L, 2, 1, errFunc);
                
                
                // Read before the stack reset below, while the result still occupies errFunc + 1.
                System.Collections.Generic.List<table_cbdg_task> __gen_ret = (System.Collections.Generic.List<table_cbdg_task>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<table_cbdg_task>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Stack layout is identical to the first method here: one argument, one result at errFunc
        /// + 1. Only the element type of the returned list differs.
        /// </summary>
        public System.Collections.Generic.List<table_chat_expression> __Gen_Delegate_Imp450(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                // One argument and one result; the function at errFunc + 1 is replaced by its
                // result.
                PCall(L, 1, 1, errFunc);
                
                
                System.Collections.Generic.List<table_chat_expression> __gen_ret = (System.Collections.Generic.List<table_chat_expression>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<table_chat_expression>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes p0 and an integer and returns a string array built by the translator from the Lua
        /// value at errFunc + 1.
        /// </summary>
        public string[] __Gen_Delegate_Imp451(object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                
                PCall(L, 2, 1, errFunc);
                
                
                // The cast to string[] relies on the translator having produced a value of the
                // type passed in typeof.
                string[] __gen_ret = (string[])translator.GetObject(L, errFunc + 1, typeof(string[]));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One-argument list reader; PCall's argument count of 1 follows from the single push of
        /// p0.
        /// </summary>
        public System.Collections.Generic.List<table_coffers_diamond> __Gen_Delegate_Imp452(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, errFunc);
                
                
                System.Collections.Generic.List<table_coffers_diamond> __gen_ret = (System.Collections.Generic.List<table_coffers_diamond>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<table_coffers_diamond>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns one row object instead of a list, given p0 and the integer p1. The result goes
        /// through the same GetObject path, now with the row type.
        /// </summary>
        public table_coffers_diamond __Gen_Delegate_Imp453(object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                
                // Two pushes after pcall_prepare, so PCall is told 2 arguments and 1 result.
                PCall(L, 2, 1, errFunc);
                
                
                table_coffers_diamond __gen_ret = (table_coffers_diamond)translator.GetObject(L, errFunc + 1, typeof(table_coffers_diamond));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Reads a list from a call with p0 alone; the stack bookkeeping matches the first method
        /// in this class.
        /// </summary>
        public System.Collections.Generic.List<table_coffers_gold> __Gen_Delegate_Imp454(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, errFunc);
                
                
                System.Collections.Generic.List<table_coffers_gold> __gen_ret = (System.Collections.Generic.List<table_coffers_gold>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<table_coffers_gold>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Single-row reader for p0 and the integer p1, paired with the list reader just above,
        /// which takes only p0.
        /// </summary>
        public table_coffers_gold __Gen_Delegate_Imp455(object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                
                // The first result overwrites the function's slot at errFunc + 1, which is where
                // the next line reads it.
                PCall(L, 2, 1, errFunc);
                
                
                table_coffers_gold __gen_ret = (table_coffers_gold)translator.GetObject(L, errFunc + 1, typeof(table_coffers_gold));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Reads a list from a single-argument call; apart from the element type of the list, the
        /// steps are the same as in the method before the previous one.
        /// </summary>
        public System.Collections.Generic.List<table_collection_item> __Gen_Delegate_Imp456(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, errFunc);
                
                
                System.Collections.Generic.List<table_collection_item> __gen_ret = (System.Collections.Generic.List<table_collection_item>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<table_collection_item>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Integer-keyed row reader; p1 becomes the Lua function's second parameter because it is
        /// pushed after p0.
        /// </summary>
        public table_collection_item __Gen_Delegate_Imp457(object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                
                PCall(L, 2, 1, errFunc);
                
                
                table_collection_item __gen_ret = (table_collection_item)translator.GetObject(L, errFunc + 1, typeof(table_collection_item));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Four arguments: p0 by runtime type, the enum p1 through the translator, then the two
        /// integers. Their push order fixes Lua parameter positions 1 to 4, and PCall's count of 4
        /// must match.
        /// </summary>
        public int __Gen_Delegate_Imp458(object p0, global::HKBuySpConfirmUI.styleTypeDefine p1, int p2, int p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                // The enum is passed to the translator's Push rather than to xlua_pushinteger, so
                // the translator's rules for that type decide its Lua form.
                translator.Push(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);
                LuaAPI.xlua_pushinteger(L, p3);
                
                // With errFunc 6, the arguments fill slots 8 to 11; after the call only the one
                // result is left, at 7.
                PCall(L, 4, 1, errFunc);
                
                
                // An int result is read straight from errFunc + 1 with xlua_tointeger, without the
                // translator, and copied into a local before the reset.
                int __gen_ret = LuaAPI.xlua_tointeger(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Same as the four-argument form without p3, so only three values are pushed and PCall is
        /// told 3.
        /// </summary>
        public int __Gen_Delegate_Imp459(object p0, global::HKBuySpConfirmUI.styleTypeDefine p1, int p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);
                
                // Three pushes after pcall_prepare, hence 3 arguments; the result again lands at
                // errFunc + 1.
                PCall(L, 3, 1, errFunc);
                
                
                int __gen_ret = LuaAPI.xlua_tointeger(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two-argument form with no integer at all: p0 and the enum p1. The integer result is
        /// still read with xlua_tointeger.
        /// </summary>
        public int __Gen_Delegate_Imp460(object p0, global::HKBuySpConfirmUI.styleTypeDefine p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                
                // The count of 2 covers p0 and p1; a mismatch here would shift which stack slots
                // Lua treats as arguments.
                PCall(L, 2, 1, errFunc);
                
                
                int __gen_ret = LuaAPI.xlua_tointeger(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Row reader keyed by the integer p1; its type is also returned as a list by the two
        /// methods that follow.
        /// </summary>
        public table_day_rebate __Gen_Delegate_Imp461(object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                
                PCall(L, 2, 1, errFunc);
                
                
                table_day_rebate __gen_ret = (table_day_rebate)translator.GetObject(L, errFunc + 1, typeof(table_day_rebate));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// List reader that sends only p0, unlike the next method, which also sends an integer.
        /// </summary>
        public System.Collections.Generic.List<table_day_rebate> __Gen_Delegate_Imp462(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, errFunc);
                
                
                System.Collections.Generic.List<table_day_rebate> __gen_ret = (System.Collections.Generic.List<table_day_rebate>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<table_day_rebate>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// List reader that adds the integer p1 as the Lua function's second parameter.
        /// </summary>
        public System.Collections.Generic.List<table_day_rebate> __Gen_Delegate_Imp463(object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                
                // Two arguments, one result; the list is read from errFunc + 1 before the stack is
                // restored.
                PCall(L, 2, 1, errFunc);
                
                
                System.Collections.Generic.List<table_day_rebate> __gen_ret = (System.Collections.Generic.List<table_day_rebate>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<table_day_rebate>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Row reader for p0 and the integer p1; the steps are identical to the other integer-keyed
        /// row readers.
        /// </summary>
        public table_doom_monster_up __Gen_Delegate_Imp464(object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                
                PCall(L, 2, 1, errFunc);
                
                
                table_doom_monster_up __gen_ret = (table_doom_monster_up)translator.GetObject(L, errFunc + 1, typeof(table_doom_monster_up));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Row reader with the same two-argument, one-result pattern.
        /// </summary>
        public table_dungeon_label __Gen_Delegate_Imp465(object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                
                PCall(L, 2, 1, errFunc);
                
                
                table_dungeon_label __gen_ret = (table_dungeon_label)translator.GetObject(L, errFunc + 1, typeof(table_dungeon_label));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Row reader; p1 is pushed as a Lua integer and the result is converted by the translator.
        /// </summary>
        public table_dungeon_mercen_output __Gen_Delegate_Imp466(object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                
                PCall(L, 2, 1, errFunc);
                
                
                table_dungeon_mercen_output __gen_ret = (table_dungeon_mercen_output)translator.GetObject(L, errFunc + 1, typeof(table_dungeon_mercen_output));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Row reader taking the integer p1, whereas the next method returns the same row type from
        /// p0 alone.
        /// </summary>
        public table_dungeon_model __Gen_Delegate_Imp467(object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                
                PCall(L, 2, 1, errFunc);
                
                
                table_dungeon_model __gen_ret = (table_dungeon_model)translator.GetObject(L, errFunc + 1, typeof(table_dungeon_model));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Sends only p0, so PCall is told 1 argument and the Lua function receives no second
        /// parameter.
        /// </summary>
        public table_dungeon_model __Gen_Delegate_Imp468(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, errFunc);
                
                
                table_dungeon_model __gen_ret = (table_dungeon_model)translator.GetObject(L, errFunc + 1, typeof(table_dungeon_model));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public table_dungeon_scores_reward __Gen_Delegate_Imp469(object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                
                PCall(L, 2, 1, errFunc);
                
                
                table_dungeon_scores_reward __gen_ret = (table_dungeon_scores_reward)translator.GetObject(L, errFunc + 1, typeof(table_dungeon_scores_reward));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns an enum. Because the result is a value type, it is read through the translator's
        /// out-parameter Get instead of GetObject and a cast.
        /// </summary>
        public global::HKDungeonNetData.TrapType __Gen_Delegate_Imp470(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, errFunc);
                
                
                // Get writes the converted value at errFunc + 1 directly into the local, which is
                // declared on the same line.
                global::HKDungeonNetData.TrapType __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns nothing: p0 and the enum p1 are pushed and PCall asks for 0 results.
        /// </summary>
        public void __Gen_Delegate_Imp471(object p0, global::HKDungeonNetData.TrapType p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                
                // With 0 results, the stack after the call ends at the handler. Example: errFunc
                // 6, so the top is 6 once the function and arguments are gone.
                PCall(L, 2, 0, errFunc);
                
                
                
                // Even without a result, this pops the error handler that pcall_prepare left at
                // errFunc; otherwise each call would leave one extra slot on the shared stack.
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Reads one object for p0 and the integer p1, through GetObject with that object's type.
        /// </summary>
        public global::EquipLotteryModel __Gen_Delegate_Imp472(object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                
                PCall(L, 2, 1, errFunc);
                
                
                global::EquipLotteryModel __gen_ret = (global::EquipLotteryModel)translator.GetObject(L, errFunc + 1, typeof(global::EquipLotteryModel));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// List form of the method above, sending p0 only.
        /// </summary>
        public System.Collections.Generic.List<global::EquipLotteryModel> __Gen_Delegate_Imp473(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, errFunc);
                
                
                System.Collections.Generic.List<global::EquipLotteryModel> __gen_ret = (System.Collections.Generic.List<global::EquipLotteryModel>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<global::EquipLotteryModel>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// List form that also sends the integer p1; PCall's count of 2 follows the two pushes.
        /// </summary>
        public System.Collections.Generic.List<global::EquipLotteryModel> __Gen_Delegate_Imp474(object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                
                PCall(L, 2, 1, errFunc);
                
                
                System.Collections.Generic.List<global::EquipLotteryModel> __gen_ret = (System.Collections.Generic.List<global::EquipLotteryModel>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<global::EquipLotteryModel>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Both arguments are typed object and are pushed through PushAny in order. The Vector3
        /// result is a value type and is read with the out overload of Get.
        /// </summary>
        public UnityEngine.Vector3 __Gen_Delegate_Imp475(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                
                // Two arguments and one result; the result replaces the function at errFunc + 1.
                PCall(L, 2, 1, errFunc);
                
                
                // Get fills the local Vector3 from the Lua value at errFunc + 1, with no boxed
                // object or cast involved.
                UnityEngine.Vector3 __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Reads a dictionary from int keys to Vector3 values; the translator converts the Lua
        /// result for that dictionary type.
        /// </summary>
        public System.Collections.Generic.Dictionary<int, UnityEngine.Vector3> __Gen_Delegate_Imp476(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                // One argument and one result, following the same layout as the other
                // single-argument readers.
                PCall(L, 1, 1, errFunc);
                
                
                System.Collections.Generic.Dictionary<int, UnityEngine.Vector3> __gen_ret = (System.Collections.Generic.Dictionary<int, UnityEngine.Vector3>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.Dictionary<int, UnityEngine.Vector3>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Same as the previous method, except that the dictionary values are floats.
        /// </summary>
        public System.Collections.Generic.Dictionary<int, float> __Gen_Delegate_Imp477(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, errFunc);
                
                
                // The cast restates the dictionary type that was passed to GetObject.
                System.Collections.Generic.Dictionary<int, float> __gen_ret = (System.Collections.Generic.Dictionary<int, float>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.Dictionary<int, float>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Row reader for p0 and the integer p1, using the shared two-argument pattern.
        /// </summary>
        public table_equip_postion_inlay __Gen_Delegate_Imp478(object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                
                PCall(L, 2, 1, errFunc);
                
                
                table_equip_postion_inlay __gen_ret = (table_equip_postion_inlay)translator.GetObject(L, errFunc + 1, typeof(table_equip_postion_inlay));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Reads one object from p0 alone; the next method returns the same type when an integer is
        /// also sent.
        /// </summary>
        public global::EqiupPositionGemSlotVo __Gen_Delegate_Imp479(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, errFunc);
                
                
                global::EqiupPositionGemSlotVo __gen_ret = (global::EqiupPositionGemSlotVo)translator.GetObject(L, errFunc + 1, typeof(global::EqiupPositionGemSlotVo));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Adds the integer p1 as the second Lua parameter; otherwise it matches the method above.
        /// </summary>
        public global::EqiupPositionGemSlotVo __Gen_Delegate_Imp480(object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                
                PCall(L, 2, 1, errFunc);
                
                
                global::EqiupPositionGemSlotVo __gen_ret = (global::EqiupPositionGemSlotVo)translator.GetObject(L, errFunc + 1, typeof(global::EqiupPositionGemSlotVo));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns nothing: p0 and three integers are pushed in order, and PCall is told 4
        /// arguments and 0 results.
        /// </summary>
        public void __Gen_Delegate_Imp481(object p0, int p1, int p2, int p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);
                LuaAPI.xlua_pushinteger(L, p3);
                
                // With errFunc 6, the arguments occupy 8 to 11. With no results requested, the top
                // after the call is 6, the handler's slot.
                PCall(L, 4, 0, errFunc);
                
                
                
                // Restores the stack to errFunc - 1, removing the handler left by pcall_prepare.
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Row reader for p0 and the integer p1, with a row type that differs from the earlier
        /// inlay reader.
        /// </summary>
        public table_equip_postion_inlay_ext __Gen_Delegate_Imp482(object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                
                PCall(L, 2, 1, errFunc);
                
                
                table_equip_postion_inlay_ext __gen_ret = (table_equip_postion_inlay_ext)translator.GetObject(L, errFunc + 1, typeof(table_equip_postion_inlay_ext));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Reads a list of HKProperty from a single-argument call. The result is converted at
        /// errFunc + 1 and the stack is reset before returning.
        /// </summary>
        public System.Collections.Generic.List<HKProperty> __Gen_Delegate_Imp483(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, errFunc);
                
                
                // Read before the reset below, while the first result still sits where the
                // function was pushed.
                System.Collections.Generic.List<HKProperty> __gen_ret = (System.Collections.Generic.List<HKProperty>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<HKProperty>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
	}
}
